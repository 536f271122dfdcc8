using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using DrsClientLib;
using SyvoVio;
using TalmeTo;

namespace RptMain
{
    /// <summary>
    /// The RPT-DAQ unit (beam accelerometers, load cells, gyros, temperatures, encoders) at
    /// unit number 6, TCP 15906, of the units' network. Told its rate by "RPTDAQPARA frequency
    /// divisor bits", it sends "DATA sample gyro gyro2 v1 ... vN" at frequency/divisor per second,
    /// v in the order of SensorData's properties (gyro2 "-" with one gyro). The calibrated
    /// channels come as counts and are scaled with calibration.csv; the others come scaled.
    /// While recording, each sample goes to rptdaq.csv with its station.
    /// </summary>
    public class RptDaqSystem : ISystem, IRecord
    {
        public class SensorData
        {
            public double Acc3AxisBeamRearX { get; set; }
            public double Acc3AxisBeamRearY { get; set; }
            public double Acc3AxisBeamRearZ { get; set; }
            public double Acc3AxisBeamMiddleX { get; set; }
            public double Acc3AxisBeamMiddleY { get; set; }
            public double Acc3AxisBeamMiddleZ { get; set; }
            public double Acc3AxisBeamFrontX { get; set; }
            public double Acc3AxisBeamFrontY { get; set; }
            public double Acc3AxisBeamFrontZ { get; set; }
            public double Acc1AxisWheelRight { get; set; }
            public double Acc1AxisWheelLeft { get; set; }
            public double LoadCellRight { get; set; }
            public double LoadCellLeft { get; set; }
            public double IrTemp { get; set; }
            public double Kistler1 { get; set; }
            public double Kistler2 { get; set; }
            public double Kistler3 { get; set; }
            public double Kistler4 { get; set; }
            public double ZeroRef1 { get; set; }
            public double ZeroRef2 { get; set; }
            public double ZeroRef3 { get; set; }
            public double ZeroRef4 { get; set; }
            public double AirTempBeamRear { get; set; }
            public double AirTempBeamMiddle { get; set; }
            public double AirTempBeamFront { get; set; }
            public double AirTempAtCeiling { get; set; }
            public double AirTempOutside { get; set; }
            public double BoardTemperature { get; set; }
            public double Supply3V3 { get; set; }
            public double Supply5V { get; set; }
            /// <summary> bit 0 photo cell, 1 input 1, 2 input 2, 3 output 1, 4 gyro, 5 measure </summary>
            public int DigitalInputs { get; set; }
            public int EncoderRight { get; set; }
            public int EncoderLeft { get; set; }
            public double BatteryLevel { get; set; }
            public double SpareAnalog2 { get; set; }
        }

        public class ViewStateEventArgs : EventArgs
        {
            public ConnectState ConnectState { get; set; }
            public bool? GyroPower { get; set; }
            public bool? DualGyro { get; set; }
            public string Status { get; set; }
            public bool HasData { get; set; }
            public int? ReceivedCount { get; set; }
            public int? RecordedCount { get; set; }
            public double? BatteryLevel { get; set; }
            public double? GyroValue { get; set; }
            public double? IntegratedGyroValue { get; set; }
            public double? GyroValue2 { get; set; }
            public double? IntegratedGyroValue2 { get; set; }
            public double? Rate { get; set; }
        }

        public delegate void ViewStateHandler(object sender, ViewStateEventArgs args);
        public event ViewStateHandler ViewStateEvent;

        public const int UnitNumber = 6;
        public const int Port = 15906;
        /// <summary>
        /// Values are read in the order GetProperties returns, taken as declaration order. Adding,
        /// removing or reordering SensorData properties changes how every DATA line is read.
        /// </summary>
        static readonly PropertyInfo[] fields = typeof(SensorData).GetProperties();

        RptDaqConfig config;
        Func<double> station;
        bool enabled;
        UnitClient client = new UnitClient("RPT-DAQ");
        ConnectState connectState = ConnectState.Disconnected;
        string identity = "", para = "", error = "";
        CalibrationFile calibration;
        FileRecord fileRecord = new FileRecord();
        Timer viewTimer;
        Stopwatch lastDataTimer = new Stopwatch();
        Stopwatch reconnectTimer = new Stopwatch();
        /// <summary>
        /// Always replaced whole, never changed in place, so a reader that copies the reference
        /// sees one full sample.
        /// </summary>
        double[] lastValues;
        object sampleLock = new object();
        double? gyro, gyro2, integratedGyro, integratedGyro2;
        int receivedCount, recordedCount, rateCount;
        double rate;
        Stopwatch rateTimer = Stopwatch.StartNew();
        bool headerWritten;

        public RptDaqSystem(RptDaqConfig config, Func<double> station)
        {
            this.config = config;
            this.station = station;
            client.LineFunc = OnLine;
            // The rate is sent on every connect, so the unit follows the config again after a
            // reconnect.
            client.ConnectedFunc = () =>
            {
                SetState(ConnectState.Connected, "");
                SendConfig();
            };
            client.ClosedFunc = ex =>
            {
                // Disconnect sets Disconnected before closing, so a deliberate close is not
                // reported as a failure.
                if (connectState != ConnectState.Disconnected)
                    SetState(ConnectState.Failed, ex?.Message ?? "Connection closed");
            };
        }

        public string Name => "RPT-DAQ";
        public int Frequency { get { return config.Frequency; } set { config.Frequency = value; } }
        public int Divisor { get { return config.Divisor; } set { config.Divisor = value; } }
        public int BitCount { get { return config.BitCount; } set { config.BitCount = value; } }
        public bool Recording { get; private set; }

        public void SetEnabled(bool enabled) => this.enabled = enabled;

        /// <summary> Refused while the unit is not connected or has sent no data for 2 s </summary>
        public bool AllowRecording(out string errorText)
        {
            errorText = "";
            // lastDataTimer is not running before the first sample or after Disconnect.
            if (connectState == ConnectState.Connected && lastDataTimer.IsRunning && lastDataTimer.ElapsedMilliseconds < 2000)
                return true;
            errorText = "RPT-DAQ ";
            return false;
        }

        /// <summary> The last sample, in counts where raw, else scaled </summary>
        public SensorData GetSensorData(bool raw)
        {
            // One reference copy, so a sample arriving meanwhile cannot mix with this one.
            var values = lastValues;
            var data = new SensorData();
            if (values == null)
                return data;
            // values has exactly fields.Length entries, because OnLine only keeps DATA lines of
            // fields.Length + 4 words.
            for (int i = 0; i < fields.Length; i++)
            {
                double value = values[i];
                // A channel is calibrated only when CalibrationFile has "<name>_Offset"; it then
                // needs "<name>_Slope" too. Counts 1000 with offset -2 and slope 0.01 give 8.
                var offset = typeof(CalibrationFile).GetProperty(fields[i].Name + "_Offset");
                // Before Connect loads the calibration, calibrated channels stay in counts.
                if (!raw && offset != null && calibration != null)
                    value = (double)offset.GetValue(calibration) + (double)typeof(CalibrationFile).GetProperty(fields[i].Name + "_Slope").GetValue(calibration) * value;
                // The cast truncates int fields: 3.7 becomes 3.
                fields[i].SetValue(data, fields[i].PropertyType == typeof(int) ? (object)(int)value : value);
            }
            return data;
        }

        public void SendConfig()
        {
            // "RPTDAQPARA 1000 10 16" asks for 1000 / 10 = 100 samples a second.
            client.Send(string.Format("RPTDAQPARA {0} {1} {2}", Frequency, Divisor, BitCount));
        }

        public void ResetCounters()
        {
            // The unit is told only when connected, but the local counters are always reset.
            if (client.Connected)
                client.Send("RESET COUNTERS");
            lock (sampleLock)
            {
                receivedCount = 0;
                recordedCount = 0;
                integratedGyro = null;
                integratedGyro2 = null;
            }
        }

        /// <summary> Throws when the unit is not connected </summary>
        public void ToggleGyroPower()
        {
            // Toggles against the last seen gyro bit. With no sample yet, it asks for power on.
            client.Send("GYRO POWER " + (GyroPower() == true ? 0 : 1));
        }

        bool? GyroPower()
        {
            var values = lastValues;
            return values == null ? (bool?)null : ((int)values[Array.FindIndex(fields, p => p.Name == "DigitalInputs")] & 0x10) != 0;
        }

        void OnLine(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            // Both lines are the unit's answers. The rate text is kept only when all three numbers
            // are present.
            if (words[0] == "IDENTITY" || words[0] == "RPTDAQPARA")
            {
                Logger.I.Write("RPT-DAQ -> \"{0}\"", line);
                if (words[0] == "IDENTITY")
                    identity = string.Join(" ", words.Skip(1));
                else if (words.Length == 4)
                    para = string.Format("{0} Hz / {1}, {2} bit", words[1], words[2], words[3]);
                Raise(false);
            }
            else if (words[0] == "DATA" && words.Length == fields.Length + 4)
            {
                // 1000 Hz with divisor 10 gives 0.01 s, so each sample adds gyro × 0.01 to its
                // integral.
                double sampleTime = Divisor / (double)Frequency;
                lock (sampleLock)
                {
                    gyro = Util.ToDouble(words[2]);
                    // "-" means one gyro, and the second integral then goes back to null.
                    gyro2 = words[3] == "-" ? (double?)null : Util.ToDouble(words[3]);
                    integratedGyro = (integratedGyro ?? 0) + gyro * sampleTime;
                    integratedGyro2 = gyro2.HasValue ? (integratedGyro2 ?? 0) + gyro2 * sampleTime : null;
                    lastValues = words.Skip(4).Select(Util.ToDouble).ToArray();
                    receivedCount++;
                    rateCount++;
                }
                lastDataTimer.Restart();
                // Record runs on the line-receiving thread for each sample that arrives while
                // recording.
                if (Recording)
                    Record(words[1]);
            }
        }

        void Record(string sample)
        {
            var data = GetSensorData(false);
            lock (fileRecord)
            {
                // The header is written once per recording; PrepareRecording clears the flag.
                if (!headerWritten)
                {
                    fileRecord.WriteLine("Station,Sample,Gyro,Gyro2," + string.Join(",", fields.Select(p => p.Name)));
                    headerWritten = true;
                }
                // The station is read when the line is written. A missing second gyro leaves its
                // column empty, and invariant culture keeps commas as column separators only.
                fileRecord.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:F3},{1},{2},{3},", station(), sample, gyro, gyro2)
                    + string.Join(",", fields.Select(p => Convert.ToDouble(p.GetValue(data)).ToString(CultureInfo.InvariantCulture))));
                recordedCount++;
            }
        }

        void SetState(ConnectState state, string errorText)
        {
            connectState = state;
            error = errorText;
            // Identity and rate text are cleared when not connected, so stale ones are never
            // shown.
            if (state != ConnectState.Connected)
                identity = para = "";
            Raise(false);
        }

        void Raise(bool hasData)
        {
            var args = new ViewStateEventArgs { ConnectState = connectState, HasData = hasData };
            args.Status = connectState == ConnectState.Connected ? identity + "\n" + para : error;
            if (hasData)
            {
                // Held so gyro values, integrals and counts come from the same sample.
                lock (sampleLock)
                {
                    var data = GetSensorData(false);
                    args.GyroPower = GyroPower();
                    args.DualGyro = gyro2.HasValue;
                    args.ReceivedCount = receivedCount;
                    // Null while not recording.
                    args.RecordedCount = Recording ? recordedCount : (int?)null;
                    args.BatteryLevel = lastValues != null ? data.BatteryLevel : (double?)null;
                    args.GyroValue = gyro;
                    args.IntegratedGyroValue = integratedGyro;
                    args.GyroValue2 = gyro2;
                    args.IntegratedGyroValue2 = integratedGyro2;
                    args.Rate = rate;
                }
            }
            try
            {
                // A handler's exception is logged so it cannot end the timer or line thread.
                ViewStateEvent?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                Logger.I.WriteException(1, ex, "RPT-DAQ view state");
            }
        }

        /// <summary> Every 200 ms: the live values; a lost unit is tried again every 5 s </summary>
        void TimerTick(object state)
        {
            if (rateTimer.ElapsedMilliseconds >= 1000)
            {
                // 523 samples in 1046 ms give a rate of 500 a second.
                rate = rateCount * 1000.0 / rateTimer.ElapsedMilliseconds;
                rateCount = 0;
                rateTimer.Restart();
            }
            if (connectState == ConnectState.Connected && lastValues != null)
                Raise(true);
            // Open restarts reconnectTimer, so with 200 ms ticks a retry comes 5.0 to 5.2 s after
            // the previous attempt began.
            if (connectState == ConnectState.Failed && reconnectTimer.ElapsedMilliseconds > 5000)
                Open();
        }

        public void InitSystem()
        {
            // The timer runs from here until Shutdown, connected or not.
            viewTimer = new Timer(TimerTick, null, 200, 200);
        }

        public void Connect()
        {
            if (!enabled)
                return;
            // The calibration file is read again on each Connect, so edits take effect at the next
            // connect.
            calibration = new CalibrationFile(Rpt.CalibrationFilename);
            Open();
        }

        void Open()
        {
            // Busy keeps the reconnect in TimerTick from firing again until the client reports
            // connected or closed.
            SetState(ConnectState.Busy, "");
            reconnectTimer.Restart();
            client.Connect(Rpt.ElecNetwork + UnitNumber, Port);
        }

        public void Disconnect()
        {
            SetState(ConnectState.Disconnected, "");
            client.Close();
            // AllowRecording then refuses, and the live view stops until new data arrives.
            lastValues = null;
            lastDataTimer.Reset();
        }

        public void Shutdown()
        {
            viewTimer?.Dispose();
            client.Close();
        }

        public void PrepareRecording(PrepareInfo prepareInfo)
        {
            lock (fileRecord)
            {
                // Each recording's file gets its own header line.
                headerWritten = false;
                fileRecord.PrepareRecording(new PrepareInfo(prepareInfo.PathTo("rptdaq.csv")));
            }
        }

        public void ArmRecording(ArmInfo armInfo) { }

        public void StartRecording(StartInfo startInfo)
        {
            lock (fileRecord)
            {
                // Under the lock Record writes under, so no line from the previous recording is
                // counted in the new one.
                recordedCount = 0;
                fileRecord.StartRecording(startInfo);
                Recording = true;
            }
        }

        public void StopRecording(StopInfo stopInfo)
        {
            lock (fileRecord)
            {
                Recording = false;
                fileRecord.StopRecording(stopInfo);
            }
        }
    }
}
