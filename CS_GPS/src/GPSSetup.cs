using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The receiver: where its data come from, the serial port and baud rate or the TCP address,
    /// and where the antenna sits. OK stores the device and drops the old source; the display's
    /// next connection check starts the new one.
    /// </summary>
    public partial class GPSSetup : Form
    {
        public GPSSetup()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
            // The items are the DeviceSource values themselves, so gps.Source selects its entry
            // and SelectedItem casts back on OK.
            comboBoxSource.Items.AddRange(new object[] { DeviceSource.Local, DeviceSource.Embedded, DeviceSource.Server, DeviceSource.SerialPort, DeviceSource.TcpPort, DeviceSource.Simulated });
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            // The port name is kept by this form, not the device; Text also shows a stored port
            // that is absent now.
            comboBoxPort.Text = App.DataBase.LoadString(Name, "comboBoxPort", "COM1");
        }

        private void Setup_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void Setup_VisibleChanged(object sender, EventArgs e)
        {
            // Fields are reloaded from the device each time the form shows, so edits left without
            // OK are discarded.
            if (!Visible) return;
            GpsDevice gps = App.Devices.GpsDevice;
            comboBoxSource.SelectedItem = gps.Source;
            comboBoxBaud.Text = gps.BaudRateEmbedded.ToString();
            textBoxTcpIp.Text = gps.TCPIP;
            textBoxListenPort.Text = gps.ListenPort.ToString();
            textBoxHeight.Text = gps.HeightAboveGround.UserText;
            textBoxDistance.Text = gps.DistanceToReference.UserText;
        }

        private void Setup_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            GpsDevice gps = App.Devices.GpsDevice;
            // The current source stops before its settings change.
            Program.Applet.TerminateSource();
            // With nothing selected the previous source stays.
            if (comboBoxSource.SelectedItem != null) gps.Source = (DeviceSource)comboBoxSource.SelectedItem;
            gps.BaudRateEmbedded = Util.ToI(comboBoxBaud.Text);
            gps.TCPIP = textBoxTcpIp.Text.Trim();
            gps.ListenPort = Util.ToI(textBoxListenPort.Text);
            gps.HeightAboveGround.UserText = textBoxHeight.Text;
            gps.DistanceToReference.UserText = textBoxDistance.Text;
            gps.SaveDevice();
            App.DataBase.SavePara(Name, "comboBoxPort", comboBoxPort.Text);
            Hide();
            Messages.ReleaseFocus();
        }
    }
}
