/*
 * View model for a WPF applet that exchanges text lines and binary messages with a server through
 * the inherited client, and shows the traffic as a timestamped message list. The constructor reads
 * saved connection settings through config, builds one send button per line of a commands file,
 * wires the DelegateCommands and may connect at once. Incoming data arrives through the overrides:
 * text lines become DMI values or filtered log entries, message keys and binary messages are
 * decoded, and state changes refresh which commands are enabled. Each timer tick replays lines
 * from a stress test file and, when enabled, sends a simulated DMI value.
 */
using Applets;
using DrsClientLib;
using DraleTra;
using SyvoVio;
using Prism.Commands;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows;
using System.Windows.Controls;

namespace WpfApplet
{
    class WpfAppletViewModel : AppletViewModel
    {
        private ObservableCollection<string> messageList;
        public ObservableCollection<string> MessageList { get { return messageList; } set { SetProperty(ref messageList, value); } }
        private string title;
        public string Title { get { return title; } set { SetProperty(ref title, value); } }
        private MessageKeys messageKeys;
        public MessageKeys MessageKeys { get { return messageKeys; } set { SetProperty(ref messageKeys, value); } }
        private bool metricUnits;
        public bool MetricUnits { get { return metricUnits; } set { SetProperty(ref metricUnits, value); } }
        private double dmi;
        public double Dmi { get { return dmi; } set { SetProperty(ref dmi, value); } }
        private int dmiSpeed;
        public int DmiSpeed { get { return dmiSpeed; } set { SetProperty(ref dmiSpeed, value); } }
        private int dmiFrequency;
        public int DmiFrequency { get { return dmiFrequency; } set { SetProperty(ref dmiFrequency, value); } }
        private bool simulateDmi;
        public bool SimulateDmi { get { return simulateDmi; } set { SetProperty(ref simulateDmi, value); } }
        private bool simulateRtDmi;
        public bool SimulateRtDmi { get { return simulateRtDmi; } set { SetProperty(ref simulateRtDmi, value); } }
        private string sendLine;
        public string SendLine { get { return sendLine; } set { SetProperty(ref sendLine, value); } }
        private string filterMessages;
        public string FilterMessages { get { return filterMessages; } set { SetProperty(ref filterMessages, value); } }
        private string ipAddress;
        /// <summary>
        /// The setter records the value with SavePara but does not call config.Save; the value
        /// reaches storage when ConnectClient or the AutoConnect and ReverseInsert setters save.
        /// </summary>
        public string IpAddress { get { return ipAddress; } set { SetProperty(ref ipAddress, value); config.SavePara("Setup", "IpAddress", IpAddress); } }
        private int port;
        public int Port { get { return port; } set { SetProperty(ref port, value); config.SavePara("Setup", "Port", Port); } }
        private bool autoConnect;
        public bool AutoConnect { get { return autoConnect; } set { SetProperty(ref autoConnect, value); config.SavePara("Setup", "AutoConnect", AutoConnect); config.Save(); } }
        private bool reverseInsert;
        /// <summary>
        /// The list is cleared on every toggle so old entries in one order never mix with new
        /// entries inserted the other way.
        /// </summary>
        public bool ReverseInsert { get { return reverseInsert; } set { SetProperty(ref reverseInsert, value); MessageList.Clear(); config.SavePara("Setup", "ReverseInsert", ReverseInsert); config.Save(); } }
        private bool stressTest;
        /// <summary>
        /// Index 0 makes StressTestQueueHandling start from the first file line; -1 is the value
        /// that method treats as idle.
        /// </summary>
        public bool StressTest { get { return stressTest; } set { Logger.I.Write("stress test {0}", value); SetProperty(ref stressTest, value); if (value) { stressTestIndex = 0; StressTestLine = "(ON)"; } else { stressTestIndex = -1; StressTestLine = "-"; } } }
        private string stressTestLine;
        public string StressTestLine { get { return stressTestLine; } set { SetProperty(ref stressTestLine, value); } }
        private string gyroValue;
        public string GyroValue { get { return gyroValue; } set { SetProperty(ref gyroValue, value); } }
        private ObservableCollection<FrameworkElement> controls;
        public ObservableCollection<FrameworkElement> Controls { get { return controls; } set { SetProperty(ref controls, value); } }
        public DelegateCommand CommandConnect { get; set; }
        public DelegateCommand CommandDisconnect { get; set; }
        public DelegateCommand CommandPrepare { get; set; }
        public DelegateCommand CommandRecord { get; set; }
        public DelegateCommand CommandStop { get; set; }
        public DelegateCommand CommandSendLine { get; set; }
        public DelegateCommand CommandSendMessage1 { get; set; }
        public DelegateCommand CommandSendMessage2 { get; set; }
        public DelegateCommand CommandCommandsDoubleClick { get; set; }
        public DelegateCommand CommandClearMessages { get; set; }
        public DelegateCommand CommandContextHelp { get; set; }

        public WpfAppletViewModel() : base("WpfApplet", "WpfApplet SET DMI CTRL FILE STATUS")
        {
            Title = "WpfApplet";
            MessageList = new ObservableCollection<string>();
            // The filter hides lines that match it, and "^$" matches only an empty line, so by
            // default every non-empty line is listed.
            FilterMessages = "^$";
            DmiSpeed = 36;
            DmiFrequency = 10;
            // Backing fields are set directly so these defaults do not go through setters that
            // call SavePara; LoadPara takes them by ref and may replace them.
            ipAddress = "127.0.0.1";
            port = 15959;
            config.LoadPara("Setup", "IpAddress", ref ipAddress);
            config.LoadPara("Setup", "Port", ref port);
            config.LoadPara("Setup", "AutoConnect", ref autoConnect);
            config.LoadPara("Setup", "ReverseInsert", ref reverseInsert);
            commandsFilename = Path.Combine(App.BaseDirectory, "WpfApplet.commands.txt");
            stressTestFilename = Path.Combine(App.BaseDirectory, "WpfApplet.stresstest.txt");
            stressTestLines = File.Exists(stressTestFilename) ? File.ReadAllLines(stressTestFilename) : new string[0];
            stressTestIndex = -1;
            stressTestTimer = Stopwatch.StartNew();
            dmiTimer = Stopwatch.StartNew();
            // Each command is paired with a can-execute predicate, which UpdateButtons asks the UI
            // to query again whenever the connection state changes.
            CommandConnect = new DelegateCommand(ConnectClient, CanConnect);
            CommandDisconnect = new DelegateCommand(Disconnect, IsConnected);
            CommandPrepare = new DelegateCommand(Prepare, IsEstablished);
            CommandRecord = new DelegateCommand(StartTheClock, IsConnected2);
            CommandStop = new DelegateCommand(StopTheClock, IsConnected3);
            CommandSendLine = new DelegateCommand(SendLineFunction, IsConnected4);
            CommandSendMessage1 = new DelegateCommand(ExecuteCommandMessage1, IsConnected5);
            CommandSendMessage2 = new DelegateCommand(ExecuteCommandMessage2, IsConnected6);
            CommandCommandsDoubleClick = new DelegateCommand(GenerateControls, () => true);
            CommandClearMessages = new DelegateCommand(ClearMessages, () => true);
            CommandContextHelp = new DelegateCommand(OpenTheFilePlease, () => true);
            // Controls are built before the optional auto-connect, so the buttons exist even if
            // connecting fails.
            GenerateControls();
            if (AutoConnect)
                ConnectClient();
        }

        /// <summary>
        /// Only the eight commands whose predicates depend on the connection are refreshed; the
        /// three always-enabled commands never change.
        /// </summary>
        private void UpdateButtons()
        {
            CommandConnect.RaiseCanExecuteChanged();
            CommandDisconnect.RaiseCanExecuteChanged();
            CommandPrepare.RaiseCanExecuteChanged();
            CommandRecord.RaiseCanExecuteChanged();
            CommandStop.RaiseCanExecuteChanged();
            CommandSendLine.RaiseCanExecuteChanged();
            CommandSendMessage1.RaiseCanExecuteChanged();
            CommandSendMessage2.RaiseCanExecuteChanged();
        }

        private void ConnectClient()
        {
            // IPAddress.Parse throws FormatException for a malformed address before anything is
            // logged; during construction with AutoConnect on, that exception leaves the
            // constructor.
            var endPoint = new IPEndPoint(IPAddress.Parse(IpAddress), Port);
            Logger.I.WriteDebug("WpfAppletViewModel.Connect");
            MessageListInsert("[Connect]");
            // Saving here persists the IpAddress and Port values that their setters only recorded.
            config.Save();
            client.AsyncConnect(endPoint);
        }

        private void GenerateControls()
        {
            // A new collection replaces the old one on every call, so a double click rebuilds the
            // buttons from the current file contents.
            Controls = new ObservableCollection<FrameworkElement>();
            // When the file is missing it is created with one line and no buttons are built on
            // this call; the next call reads it and yields one button.
            if (!File.Exists(commandsFilename))
            {
                // Write at least a single button to this file.
                File.WriteAllText(commandsFilename, "SELFDESTRUCT");
            }
            else
            {
                foreach (var readline in File.ReadAllLines(commandsFilename))
                {
                    // Lines are trimmed, then comment lines starting with '#' and blank lines are
                    // skipped; every other line becomes a label plus a Send button that captures
                    // that line.
                    var line = readline.Trim();
                    if (line.StartsWith("#") || String.IsNullOrWhiteSpace(line))
                    {
                        continue;
                    }

                    var panel = new StackPanel();
                    panel.Orientation = Orientation.Horizontal;
                    var label = new Label { Content = line, MinWidth = 100 };
                    panel.Children.Add(label);
                    var button1 = new Button
                    {
                        Content = "Send",
                        Command = new DelegateCommand(() =>
                        {
                            // The button's can-execute is always true, so connection is checked at
                            // click time and a click while disconnected does nothing.
                            if (client.Connected)
                            {
                                MessageListInsert("[TX: " + line + "]");
                                client.SendNoThrow(line);
                            }
                        },
                        () => true)
                    };
                    panel.Children.Add(button1);
                    Controls.Add(panel);
                }
            }
        }

        protected override void OnLineMessage(string line)
        {
            AppletViewModel.Dispatch(() =>
            {
                // DMI lines update Dmi instead of the list: the second space-separated token is
                // scaled by 1000, so "DMI 1.5" gives 1500. While SimulateDmi is on they are
                // ignored so the simulated value is not overwritten.
                if (line.StartsWith("DMI "))
                {
                    if (!SimulateDmi)
                    {
                        var split = line.Split(' ');
                        var value = SyvoVio.Util.ToDouble(split[1]);
                        Dmi = value * 1000;
                    }
                }
                else
                {
                    // The filter is used as a regex; an invalid pattern throws ArgumentException
                    // and counts as no match, so the line is still shown.
                    bool matches = false;
                    if (!String.IsNullOrEmpty(FilterMessages))
                    {
                        try
                        {
                            matches = Regex.Match(line, FilterMessages).Success;
                        }
                        catch (ArgumentException)
                        {
                            matches = false;
                        }
                    }
                    if (!matches)
                        MessageListInsert(line);
                }
            });
        }

        private void MessageListInsert(string line)
        {
            var now = DateTime.Now;
            // For example "[Connect]" at 14:03:07 becomes "14:03:07 | [Connect]".
            var lineOut = now.ToString("HH:mm:ss") + " | " + line;
            if (reverseInsert)
                MessageList.Insert(0, lineOut);
            else
                MessageList.Add(lineOut);
        }

        protected override void OnMessageReceivedEvent(MessageKeys key)
        {
            AppletViewModel.Dispatch(() =>
            {
                MessageKeys = key;

                // A DisplaySelection key also refreshes MetricUnits from Unit.UserMetric.
                if (key == MessageKeys.DisplaySelection)
                    MetricUnits = Unit.UserMetric;
            });
        }

        protected override void OnDrsMessage(byte[] message)
        {
            // The return value is the header length, used below as the payload offset; msg shows
            // the typecode in hex, such as "Typecode=0x3031".
            var hdrLength = SerializeUtil.ReadMessageHeader(message, 0, out StorageType storageType, out uint length, out uint typecode);
            string msg = $"{storageType} Length={length} Typecode=0x{typecode:x}";
            if (Logger.I.LogMessages)
            {
                // Only the first 64 bytes at most are dumped, so a short message is dumped whole.
                var newMessage = SyvoVio.Util.SubArray(message, 0, Math.Min(message.Length, 64));
                Logger.I.WriteDebug("{0}{1}{2}", msg, Environment.NewLine, ByteUtil.HexDump(newMessage, 16));

                if (typecode == 0x3030 || typecode == 0x3032)
                {
                    string values = "";
                    // Payload bytes after the header are read as big-endian signed 16-bit values:
                    // 0xFF 0xFE gives 65534, then -2. Integer division drops an odd trailing byte.
                    for (int i = 0; i < (message.Length - hdrLength) / 2; i++)
                    {
                        var offset = hdrLength + 2 * i;
                        long value = message[offset] * 256 + message[offset + 1];
                        if (value >= 32768) value -= 65536;
                        values += $"{value},";
                    }
                    Logger.I.WriteDebug("{0} {1}", typecode == 0x3032 ? "FwdCal" : "FwdData", values);
                }
            }

            AppletViewModel.Dispatch(() =>
            {
                // A gyro message needs at least 9 payload bytes: five data bytes plus the 4-byte
                // age read at offset 5; shorter ones keep the header summary.
                bool isGyro = typecode == 0x3031 && message.Length >= (long)hdrLength + 9;
                if (isGyro)
                {
                    msg = ParseGyroMessage(hdrLength, message, out double gyroValue);
                    GyroValue = gyroValue.ToString("F5");
                }
                MessageListInsert(msg);
                // Clearing once the list passes 10000 entries keeps it from growing without bound.
                if (MessageList.Count > 10000)
                    MessageList.Clear();
            });
        }

        private string ParseGyroMessage(uint hdrLength, byte[] message, out double gyroValue)
        {
            gyroValue = double.NaN;
            // Offsets are relative to the header end: bytes 0 to 4 are msb, mb, lsb, ext and
            // status, and the checksum is their byte sum wrapped modulo 256.
            int i = (int)hdrLength;
            uint age = ByteUtil.GetUInt32(message, i + 5);
            byte msb = message[i];
            byte mb = message[i + 1];
            byte lsb = message[i + 2];
            byte ext = message[i + 3];
            byte status = message[i + 4];
            byte cksum = (byte)(msb + mb + lsb + ext + status);
            gyroValue = GetGyroValue(msb, mb, lsb);
            string msg = string.Format($" Gyro {age} {cksum} {gyroValue:F8}");
            return msg;
        }

        private double GetGyroValue(byte msb, byte mb, byte lsb)
        {
            // The three bytes form a 24-bit two's complement value: 0xFFFFFF is at least 0x800000,
            // so 0x1000000 is subtracted, giving -1 and a result of -2.384e-08.
            int intValue = msb * 0x10000 + mb * 0x100 + lsb;
            if (intValue >= 0x800000) intValue -= 0x10000 * 256;
            const double scale = 2.384e-08;
            double value = intValue * scale;
            return value;
        }

        protected override void OnStateChanged()
        {
            AppletViewModel.Dispatch(() =>
            {
                UpdateButtons();
            });
        }

        string commandsFilename;
        string stressTestFilename;
        string[] stressTestLines;
        /// <summary>
        /// -1 means idle; otherwise it is the index of the next file line to process.
        /// </summary>
        int stressTestIndex;
        Stopwatch stressTestTimer;
        /// <summary>
        /// Starts at 0, so lines go out on every tick until a ".pause" line sets a delay.
        /// </summary>
        double stressTestPauseMsec;
        Stopwatch dmiTimer;
        /// <summary>
        /// Time of the last simulated DMI send, measured on dmiTimer.
        /// </summary>
        TimeSpan lastSend;

        protected override void OnTimerTick()
        {
            StressTestQueueHandling();
            // The frequency check guards the interval 1.0 / DmiFrequency against zero; at 10 a
            // value is sent about every 0.1 s.
            if (SimulateDmi && DmiFrequency > 0)
            {
                var elapsed = dmiTimer.Elapsed - lastSend;
                if (elapsed > TimeSpan.FromSeconds(1.0 / DmiFrequency))
                {
                    // Dmi grows with total time since construction: with DmiSpeed 36, after 5 s it
                    // is 50, sent as "DMI 0.050000", the inverse of the ×1000 in OnLineMessage.
                    Dmi = dmiTimer.Elapsed.TotalSeconds * DmiSpeed / 3.6;
                    lastSend = dmiTimer.Elapsed;
                    if (client.Connected)
                        client.SendNoThrow(string.Format(CultureInfo.InvariantCulture, "DMI {0:F6}", dmi / 1000));
                }
            }
        }

        private void StressTestQueueHandling()
        {
            if (stressTestIndex != -1 && stressTest)
            {
                // The stopwatch restarts after each processed line, so the pause applies between
                // consecutive lines.
                if (stressTestTimer.ElapsedMilliseconds < stressTestPauseMsec)
                {
                    return;
                }
                stressTestTimer.Restart();

                // After the last line the index wraps to 0, so the file replays until StressTest
                // is turned off.
                if (stressTestIndex >= stressTestLines.Length)
                {
                    stressTestIndex = 0;
                    Logger.I.WriteDebug("Stress Test Roll over");
                }
                var line = stressTestLines[stressTestIndex++];
                // Lines starting with '.' are directives: ".pause N" sets the delay in
                // milliseconds for later lines, and other dot lines are skipped without effect.
                if (line.StartsWith("."))
                {
                    Match match = Regex.Match(line, @".pause ([\d.]+)");
                    if (match.Success)
                        stressTestPauseMsec = double.Parse(match.Groups[1].Value);
                }
                else
                {
                    // While not connected, lines are still consumed and logged but not sent, so
                    // they are skipped rather than queued.
                    if (ConnectState == SyvoVio.ConnectState.Connected)
                    {
                        StressTestLine = line;
                        client.SendNoThrow(line);
                    }
                    Logger.I.WriteDebug("Stress Test: \"{0}\"", line);
                }
            }
        }

        /// <summary>
        /// Connect is enabled in the Either or Disconnected states, and Disconnect only in
        /// Connected; the other commands depend on client.Connected instead.
        /// </summary>
        bool CanConnect() => ConnectState == SyvoVio.ConnectState.Either || ConnectState == SyvoVio.ConnectState.Disconnected;
        bool IsConnected() => ConnectState == SyvoVio.ConnectState.Connected;
        void Prepare() => client.SendNoThrow("CTRL PREPARE 0");
        bool IsEstablished() => client.Connected;
        void StartTheClock() => client.SendNoThrow("CTRL START");
        bool IsConnected2() => client.Connected;
        void StopTheClock() => client.SendNoThrow("CTRL STOP");
        bool IsConnected3() => client.Connected;
        void SendLineFunction() => client.SendNoThrow(SendLine);
        bool IsConnected4() => client.Connected;
        void ExecuteCommandMessage1() => client.SendNoThrow("DMI 0");
        bool IsConnected5() => client.Connected;
        void ExecuteCommandMessage2() => client.SendNoThrow("DMI 20");
        bool IsConnected6() => client.Connected;
        void OpenTheFilePlease() => Process.Start(commandsFilename);
        void ClearMessages() => MessageList.Clear();
    }
}
