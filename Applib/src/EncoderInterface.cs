using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The encoder box on the serial port (EncoderParameters.ComPortLocal, 115200 baud): it counts
    /// the distance, fires the camera and laser triggers and reports its velocity. Commands and
    /// reports are text lines: "C &lt;km&gt;" sets the counter, "P" pauses it, "S &lt;source&gt;"
    /// picks the counting source, "F 1|0" lets the lasers fire; the box answers "T &lt;n&gt;" for
    /// a fired trigger, "D &lt;km&gt;" for the distance, "V &lt;km/h&gt;" and "L 1|0" for the
    /// laser firing.
    /// </summary>
    public partial class EncoderInterface : Form
    {
        public delegate void TriggerFiredHandler(int trigger);
        public static event TriggerFiredHandler TriggerFired;

        /// <summary>The lasers are being fired</summary>
        public static bool LcmsFireEnable = false;
        /// <summary>The lasers may be fired</summary>
        public static bool LcmsEnable = false;
        public static double EncoderVelocity = 0;

        private SerialPort port;
        /// <summary>Off Windows: the port as the terminal file of its name (see OpenTerminal)</summary>
        private FileStream terminal;
        private string received = "";

        public EncoderInterface()
        {
            InitializeComponent();
        }

        public bool OpenPort()
        {
            if (port != null && port.IsOpen || terminal != null)
                return true;
            if (Path.DirectorySeparatorChar == '/')
                return OpenTerminal("COM" + EncoderParameters.ComPortLocal);
            try
            {
                port = new SerialPort("COM" + EncoderParameters.ComPortLocal, 115200, Parity.None, 8, StopBits.One);
                port.DtrEnable = true;
                port.RtsEnable = true;
                port.DataReceived += Port_DataReceived;
                port.Open();
                labelPort.Text = port.PortName;
                return true;
            }
            catch (Exception ex)
            {
                SyvoVio.Logger.I.WriteError("EncoderInterface.OpenPort {0}: {1}", EncoderParameters.ComPortLocal, ex.Message);
                labelPort.Text = ex.Message;
                port = null;
                return false;
            }
        }

        /// <summary>
        /// Mono's SerialPort cannot open a pseudo-terminal, so off Windows the port is the file of
        /// its name in the working folder (a link to the serial device or a pseudo-terminal), read
        /// on a thread of its own.
        /// </summary>
        private bool OpenTerminal(string name)
        {
            try
            {
                terminal = new FileStream(name, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                FileStream stream = terminal;
                new Thread(() => ReadTerminal(stream)) { IsBackground = true, Name = name }.Start();
                labelPort.Text = name;
                return true;
            }
            catch (Exception ex)
            {
                SyvoVio.Logger.I.WriteError("EncoderInterface.OpenPort {0}: {1}", name, ex.Message);
                labelPort.Text = ex.Message;
                terminal = null;
                return false;
            }
        }

        private void ReadTerminal(FileStream stream)
        {
            byte[] buffer = new byte[256];
            int n;
            try
            {
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    Received(Encoding.ASCII.GetString(buffer, 0, n));
            }
            catch (Exception ex)
            {
                App.IgnoreException(ex, "EncoderInterface.ReadTerminal");
            }
        }

        public void ClosePort()
        {
            if (terminal != null)
            {
                terminal.Dispose();
                terminal = null;
            }
            if (port == null)
                return;
            try
            {
                port.Close();
            }
            catch (Exception ex)
            {
                App.IgnoreException(ex, "EncoderInterface.ClosePort");
            }
            port = null;
        }

        private void Send(string command)
        {
            if ((port == null || !port.IsOpen) && terminal == null)
                return;
            try
            {
                if (terminal != null)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(command + "\r");
                    terminal.Write(bytes, 0, bytes.Length);
                    terminal.Flush();
                }
                else
                    port.Write(command + "\r");
            }
            catch (Exception ex)
            {
                SyvoVio.Logger.I.WriteError("EncoderInterface \"{0}\": {1}", command, ex.Message);
            }
        }

        private static string Km(double km)
        {
            return km.ToString("0.000000", CultureInfo.InvariantCulture);
        }

        /// <summary>Sets the counter to the DMI station</summary>
        public void SetCounter()
        {
            SetCounter(App.Devices.DmiDevice.Station.Default);
        }

        public void SetCounter(double station)
        {
            SetCounter(station, false);
        }

        /// <summary>Sets the counter; with send the other programs get the station as well</summary>
        public void SetCounter(double station, bool send)
        {
            App.Devices.DmiDevice.Station.Default = station;
            Send("C " + Km(station));
            if (send)
                Messages.Send_SET_DMI(station);
        }

        public void SendPause()
        {
            Send("P");
        }

        public void SendSource()
        {
            int source = EncoderParameters.SourceRSP ? 1 : EncoderParameters.SourceSurvey ? 2 : EncoderParameters.SourceSimulator ? 3 : 0;
            Send("S " + source);
        }

        public void SendFireControl()
        {
            Send("F " + (LcmsEnable && LcmsFireEnable ? 1 : 0));
        }

        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            Received(port.ReadExisting());
        }

        private void Received(string text)
        {
            received += text;
            int end;
            while ((end = received.IndexOfAny(new char[] { '\r', '\n' })) >= 0)
            {
                string line = received.Substring(0, end).Trim();
                received = received.Substring(end + 1);
                if (line.Length > 1)
                    Report(line[0], line.Substring(1).Trim());
            }
        }

        private void Report(char what, string value)
        {
            switch (what)
            {
                case 'T':
                    if (TriggerFired != null) TriggerFired(Util.ToI(value));
                    break;
                case 'D':
                    App.Devices.DmiDevice.Station.Default = Util.ToD(value);
                    App.Devices.DmiDevice.Station.Update();
                    break;
                case 'V':
                    EncoderVelocity = Util.ToD(value);
                    break;
                case 'L':
                    LcmsFireEnable = value == "1";
                    break;
            }
        }

        private void EncoderInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
