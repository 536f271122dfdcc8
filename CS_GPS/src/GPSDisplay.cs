using System;
using System.IO.Ports;
using System.Windows.Forms;
using SyvoVio;

namespace Applets
{
    /// <summary>
    /// Main window of the GPS applet: the receiver's link and the last fix. A receiver on a serial
    /// port is read here, line by line, on the WatchDog tick; its NMEA sentences go through
    /// Messages like those from Control, and the applet forwards them.
    /// </summary>
    public partial class GPSDisplay : Form
    {
        bool FormMoving = false;
        int MouseX, MouseY;
        SerialPort Port;
        /// <summary>
        /// Text read from the port that does not yet end in a newline. It is kept across ticks.
        /// </summary>
        string Received = "";
        /// <summary>
        /// MinValue makes the first tick check the link at once.
        /// </summary>
        DateTime NextCheck = DateTime.MinValue;

        public GPSDisplay()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
            App.DataBaseText.GetLocalizedControl(PopUpMenu, Name);
            helpToolStripMenuItem.Visible = (Util.HelpFileName() != "");
        }

        private void Display_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this, true);
            exitToolStripMenuItem.Visible = !Command.NoExitMenu;
            Util.CheckFormVicinity(this, App.Poster, 600);
            WatchDog.Start();
        }

        private void Display_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseSerialPort();
            // Layout is saved only in the normal state, so minimized or maximized bounds are not
            // stored.
            if (WindowState == FormWindowState.Normal)
            {
                App.DataBase.SaveForm(this);
            }
        }

        public void Terminate()
        {
        }

        public void LockDown()
        {
            PopUpMenu.Enabled = false;
        }

        public void UnLock()
        {
            PopUpMenu.Enabled = true;
        }

        #region Serial receiver
        public void OpenSerialPort()
        {
            // Any open port is closed first, so reopening with new settings does not leave the old
            // one open.
            CloseSerialPort();
            try
            {
                Port = new SerialPort(GPSApplet.Setup.comboBoxPort.Text, App.Devices.GpsDevice.BaudRateEmbedded, Parity.None, 8, StopBits.One);
                Port.Open();
                Logger.I.Write("GPS serial port {0} open at {1} baud", Port.PortName, Port.BaudRate);
            }
            catch (Exception ex)
            {
                Logger.I.WriteError("OpenSerialPort {0}: {1}", GPSApplet.Setup.comboBoxPort.Text, ex.Message);
                // A null port makes reading skip until the port is opened again.
                Port = null;
            }
        }

        public void CloseSerialPort()
        {
            if (Port == null) return;
            try
            {
                Port.Close();
            }
            catch (Exception ex)
            {
                App.IgnoreException(ex, "CloseSerialPort");
            }
            Port = null;
            // A part line from the old port is dropped so it cannot join text from the next one.
            Received = "";
        }

        /// <summary>
        /// Each whole line read from the receiver is handled as a received message; a part line
        /// waits for the next tick.
        /// </summary>
        void ReadSerialPort()
        {
            if (Port == null || !Port.IsOpen) return;
            try
            {
                if (Port.BytesToRead > 0) Received += Port.ReadExisting();
            }
            catch (Exception ex)
            {
                Logger.I.WriteError("ReadSerialPort: {0}", ex.Message);
                // The buffer is kept, and reading is tried again on the next tick.
                return;
            }
            int end;
            while ((end = Received.IndexOf('\n')) >= 0)
            {
                // Trim also removes the carriage return of CRLF endings, so "$GPGGA,...\r\n" gives
                // "$GPGGA,...".
                string line = Received.Substring(0, end).Trim();
                Received = Received.Substring(end + 1);
                // Parsing holds the MessageData lock, so it does not interleave with other code
                // locking that object.
                lock (Messages.MessageData) Messages.ParseMessage(line);
            }
        }
        #endregion

        private void WatchDog_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the tick so a slow tick cannot overlap the next one. It
            // restarts at the end, except on exit.
            WatchDog.Stop();
            if (App.ExitFlag)
            {
                Program.MainExit();
                return;
            }
            ReadSerialPort();
            // The receiver's link is checked, and joined again, once a second.
            if (DateTime.Now >= NextCheck)
            {
                NextCheck = DateTime.Now.AddSeconds(1);
                Program.Applet.CheckConnectionGps();
            }
            Program.Applet.WalkingTheDog();
            // A finished run's altitudes are processed once the run has frozen the buffer.
            if (GPSApplet.AltitudeReady)
            {
                // The flag is cleared before processing so one ready buffer is processed once.
                GPSApplet.AltitudeReady = false;
                Program.Applet.ProcessAltitudes();
            }
            UpdateForm();
            WatchDog.Start();
        }

        void UpdateForm()
        {
            GpsDevice gps = App.Devices.GpsDevice;
            // Only port sources can show a lost connection. For any other source the first flag
            // stays false.
            bool link = gps.Source == DeviceSource.SerialPort || gps.Source == DeviceSource.TcpPort;
            // Yellow when no fix came within the applet's time-out.
            bool late = Messages.GpsData.DateTime.AddSeconds(GPSApplet.TimeOutLimit) < DateTime.Now;
            LedGps.Image = Util.GetLedImage(link && !gps.Connected, late, !late);
            labelSource.Text = gps.Source.ToString();
            labelLatitude.Text = string.Format("{0:0.000000}", Messages.GpsData.Latitude);
            labelLongitude.Text = string.Format("{0:0.000000}", Messages.GpsData.Longitude);
            labelAltitude.Text = Messages.GpsData.Altitude.UserText + " " + Messages.GpsData.Altitude.UnitLabel();
            labelStation.Text = Messages.GpsData.Station.UserText;
        }

        #region Mouse Handling
        private void Display_MouseDown(object sender, MouseEventArgs e)
        {
            // When the menu is locked, a right click does nothing, and the return keeps it from
            // starting a drag.
            if (e.Button == MouseButtons.Right && !PopUpMenu.Visible)
            {
                if (PopUpMenu.Enabled)
                {
                    PopUpMenu.Show(this, e.X, e.Y);
                }
                return;
            }
            if (e.Button == MouseButtons.Left && !PopUpMenu.Visible)
            {
                if (Command.NoFormMove) return;
                MouseX = e.Location.X;
                MouseY = e.Location.Y;
                Cursor = Cursors.SizeAll;
                FormMoving = true;
            }
        }

        private void Display_MouseMove(object sender, MouseEventArgs e)
        {
            if (!FormMoving) return;
            // This is the offset from where the button went down: down at (10,5) and now at (14,3)
            // gives (4,-2).
            Program.Applet.DragForms(e.Location.X - MouseX, e.Location.Y - MouseY);
        }

        private void Display_MouseUp(object sender, MouseEventArgs e)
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
        #endregion

        #region PopUp Menu
        private void SetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GPSApplet.Setup.Show();
            Util.CheckFormVicinity(this, GPSApplet.Setup);
        }

        private void OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GPSApplet.Options.Show();
            Util.CheckFormVicinity(this, GPSApplet.Options);
        }

        private void MapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GPSApplet.Map.Show();
            Util.CheckFormVicinity(this, GPSApplet.Map);
        }

        private void MapSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GPSApplet.MapSetup.Show();
            Util.CheckFormVicinity(this, GPSApplet.MapSetup);
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.HelpMenu_Click(this);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.AboutMenu_Click(this);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The quit message is sent to the other processes before this one exits.
            Messages.SendMessage("CTRL QUIT");
            Program.MainExit();
        }

        private void PopUpMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            Messages.ReleaseFocus();
        }
        #endregion
    }
}
