using Gocator;
using System;
using System.Linq;
using RptAssert = TalmeTo;
using DtRun = TalmeTo;

namespace RptMain
{
    /// <summary>
    /// Wraps the sensor group for the recording client; every recording and setup call is skipped
    /// while not connected.
    /// </summary>
    public class GocatorSystem : DrsClientLib.IRecord, DrsClientLib.ISystem
    {
        public class ViewStateEventArgs : EventArgs
        {
            public int? FileQueueLength { get; set; }
            public global::Gocator.SensorInfo[] SensorInfoArray { get; set; }

            public ViewStateEventArgs Clone()
            {
                return new ViewStateEventArgs() { FileQueueLength = FileQueueLength, SensorInfoArray = SensorInfoArray };
            }
        }
        public void ArmRecording(DrsClientLib.ArmInfo armInfo)
        {
        }

        private Gocator4 gocator4;
        private RptAssert.RptRecordConfig config;
        public double? MaxFrameRate { get; private set; }
        public global::Gocator.GocatorValidation Validation => gocator4.Validation;
        public double GocatorFrequency => config.RptDaqConfig.Frequency;
        public bool RptDaqEnabled { get; private set; }

        public string Name => "gocator";

        public delegate void OnViewDataEventHandler(object sender, ViewStateEventArgs args);
        public event OnViewDataEventHandler OnViewDataEvent;
        System.Diagnostics.Stopwatch viewDataStopwatch = System.Diagnostics.Stopwatch.StartNew();
        ViewStateEventArgs viewState = new ViewStateEventArgs();
        System.Diagnostics.Stopwatch viewStateStopwatch = System.Diagnostics.Stopwatch.StartNew();
        bool connected;
        public GocatorSystem(DtRun.RptRecordConfig config, Action<long> encoderFunc)
        {
            this.config = config;
            gocator4 = new Gocator4(config);
            gocator4.EncoderFunc = encoderFunc;
        }

        public void Connect()
        {
            var connectResult = gocator4.Connect(config.GetGocatorIpAddresses().ToArray());
            // Only a result of exactly 1 counts as connected; any other value leaves the system
            // disconnected.
            connected = connectResult == 1;
        }

        // arms us to be in a disconnected state, causes us to respond to isConnect as false
        // must call Connect to clear it
        public void Disconnect()
        {
            connected = false;
            gocator4.Disconnect();
        }

        public void InitSystem()
        {
            gocator4.InitSystem();
            viewState.SensorInfoArray = gocator4.GetSensorInfoArrayStatus();
        }

        public void Shutdown()
        {
            gocator4.Destroy();
        }

        public void PrepareRecording(DrsClientLib.PrepareInfo rptPrepareInfo)
        {
            // When not connected this returns without creating the folder or preparing the
            // sensors.
            if (!connected)
            {
                return;
            }
            var folder = rptPrepareInfo.Subfolder;
            System.IO.Directory.CreateDirectory(folder);
            int? width = null;
            if (config.Binning)
            {
                width = config.BinningWidth;
            }
            // A null width is passed when binning is off.
            gocator4.Prepare(config.RowsPerGocatorFile, width, folder);
        }

        public void StartRecording(DrsClientLib.StartInfo startInfo)
        {
            if (connected)
            {
                gocator4.StartRecording();
            }
        }

        public void StopRecording(DrsClientLib.StopInfo stopInfo)
        {
            if (connected)
            {
                gocator4.StopRecording();
            }
        }

        internal void TimerTick() // triggered by timer
        {
            // Throttles polling to at most one refresh per 400 ms however often the timer fires.
            if (viewStateStopwatch.ElapsedMilliseconds > 400)
            {
                viewStateStopwatch = System.Diagnostics.Stopwatch.StartNew();
                // fetch data from gocators
                gocator4.CheckGroupingCounters(false);
                // update view but copy values to setup actual writing
                ViewStateEventArgs sp = null;
                lock (viewState)
                {
                    // Handlers get a fresh copy, so the shared view state is never handed out.
                    sp = viewState.Clone();
                    sp.SensorInfoArray = gocator4.GetSensorInfoArrayStatus();
                    sp.FileQueueLength = gocator4.FileQueueCount;
                }

                var min = -1d;
                if (sp.SensorInfoArray.Length > 0)
                {
                    // A sensor with no reported frame rate maps to -1, so any unknown rate makes
                    // the minimum -1 and clears MaxFrameRate below.
                    min = sp.SensorInfoArray.Min(p => {
                        if (!p.MaxFrameRate.HasValue)
                        {
                            return -1d;
                        }
                        return p.MaxFrameRate.Value;
                    });
                }
                // An empty sensor array also leaves min at -1, so MaxFrameRate is null whenever
                // any rate is unknown or no sensors report.
                if (min == -1d)
                {
                    MaxFrameRate = default(double?);
                }
                else
                {
                    MaxFrameRate = min;
                }
                OnViewDataEvent?.Invoke(this, sp);
            }
        }

        internal bool IsConnected()
        {
            return connected;
        }

        internal string GetRanges()
        {
            if(!connected)
            {
                return null;
            }
            // Only sensor index 0 is queried.
            return gocator4.GetRanges(0u);
        }

        internal RptAssert.GocatorSetupInfo Get(uint gocatorAtIndex)
        {
            if (!connected)
            {
                return null;
            }
            return gocator4.Get(gocatorAtIndex);
        }

        internal string Set(RptAssert.GocatorSetupInfo info)
        {
            if (!connected)
            {
                // Returns a message rather than null so callers can show why nothing was set.
                return "Not connected";
            }
            return gocator4.Set(info);
        }

        // check that we can record using rptdaq
        internal bool AllowRecording(bool rptDaqEnabled, out string errorText)
        {
            // Stores the flag even when recording is refused.
            RptDaqEnabled = rptDaqEnabled;
            errorText = "";
            var maxFrameRateOk = true;
            // With no known sensor frame rate the rate check passes and only the connection and
            // sensor checks apply.
            if (MaxFrameRate.HasValue)
            {
                var bonus = config.RptDaqConfig.Frequency > 500 ? 100 : 10;
                if (rptDaqEnabled)
                {
                    // With rpt daq on, the slowest sensor must beat the daq frequency by a margin:
                    // 100 above 500 Hz, else 10. At 1000 Hz the sensors need more than 1100 fps;
                    // at 200 Hz, more than 210.
                    maxFrameRateOk = MaxFrameRate.Value > bonus + config.RptDaqConfig.Frequency;
                }
            }
            // Only the first failing check is reported, in the order connection, frame rate, then
            // the sensor's own check.
            if(!connected)
            {
                errorText += "GO-CONNECT ";
            }
            else if(!maxFrameRateOk)
            {
                errorText += "GO-MAX-FRAME-RATE ";
            }
            else
            {
                if (!gocator4.AllowRecording(out var text))
                {
                    errorText += text;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        public int GetPointsFromTempBuffer(uint index, short[] x, short[] z)
        {
            var second = DateTime.Now.Second;
            return gocator4.GetPointsFromTempBuffer(index, x, z);
        }

        internal void ResetAll()
        {
            gocator4.ResetAll();
        }

        internal void DumpSomeGocatorSettings()
        {
            gocator4.DumpSomeGocatorSettings();
        }
    }
}
