using System;
using DrsClientLib;
using SyvoVio;
using TalmeTo;

namespace RptMain
{
    /// <summary>
    /// The RPT-DAQ unit (beam accelerometers, load cells, gyros, temperatures, encoders). Only the
    /// declarations its control and monitor use are here; no unit is reached yet, so an enabled
    /// RPT-DAQ blocks recording.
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

        RptDaqConfig config;
        Func<double> station;
        bool enabled;

        public RptDaqSystem(RptDaqConfig config, Func<double> station)
        {
            this.config = config;
            this.station = station;
        }

        public string Name => "RPT-DAQ";
        public int Frequency { get { return config.Frequency; } set { config.Frequency = value; } }
        public int Divisor { get { return config.Divisor; } set { config.Divisor = value; } }
        public int BitCount { get { return config.BitCount; } set { config.BitCount = value; } }
        public bool Recording { get; private set; }

        public void SetEnabled(bool enabled) => this.enabled = enabled;

        public bool AllowRecording(out string errorText)
        {
            errorText = "RPT-DAQ ";
            return false;
        }

        public SensorData GetSensorData(bool raw) => new SensorData();
        public void SendConfig() { }
        public void ResetCounters() { }
        public void ToggleGyroPower() { }

        public void InitSystem() { }
        public void Connect() { }
        public void Disconnect() { }
        public void Shutdown() { }

        public void PrepareRecording(PrepareInfo prepareInfo) { }
        public void ArmRecording(ArmInfo armInfo) { }
        public void StartRecording(StartInfo startInfo) => Recording = true;
        public void StopRecording(StopInfo stopInfo) => Recording = false;
    }
}
