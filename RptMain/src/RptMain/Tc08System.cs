/*
 * Polls a USB temperature logger through PICODLL on a background task and logs each reading as one
 * CSV row. Connect opens the unit and appends to a daily file named by the UTC date. The task
 * samples every tc08Config.Frequency seconds, raises ViewStateEvent with the nine values and
 * writes the row to the daily file; between StartRecording and StopRecording it also writes to the
 * file set up by PrepareRecording. lock(this) guards the daily stream and lock(fileRecord) the
 * recording state, as both are used by the polling task and by callers on other threads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using SyvoVio;
using DraleTra;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using DrsMainLib;
using DrsClientLib;
using TalmeTo;
using System.Linq;

namespace RptMain
{
    public class Tc08System : IRecord, ISystem
    {
        Tc08Config tc08Config;
        public string CsvHeader { get; private set; }
        private short handle;
        private bool openUnitFailed;
        private bool recording;
        private int recordedCount;
        private Stopwatch sampleTimer;
        private bool headerWritten;
        private FileRecord fileRecord = new FileRecord();
        private bool systemEnabled = true;
        string DateDirectory;
        public string Name { get { return "TC-08"; } }
        public string DateFilename { get; private set; }
        StreamWriter dateStream;
        IApp app;
        /// <summary>
        /// Restarted on each successful read; AllowRecording uses it to detect a stalled unit.
        /// </summary>
        Stopwatch LastDataTimer = Stopwatch.StartNew();

        public Tc08System(Tc08Config config, IApp app)
        {
            this.tc08Config = config;
            this.app = app;
            CsvHeader = "Timestamp,LocalTime,Dmi,Overflow";
            var names = tc08Config.ChannelNames;
            // Always nine channel columns: configured names fill them in order and the rest are
            // numbered, e.g. names Oil and Air give Oil, Air, Channel 3 … Channel 9.
            for (int num = 1; num <= 9; num++)
            {
                CsvHeader += "," + (num <= names.Count ? names[num-1] : $"Channel {num}");
            }
            DateDirectory = Util.LocalPath(Path.Combine(RwdFile.CommonPath, "TC-08"));
            Directory.CreateDirectory(DateDirectory);
            DateFilename = CreateDateFilename(DateDirectory);
        }

        /// <summary>
        /// Uses the UTC date, so the daily file switches at UTC midnight.
        /// </summary>
        private string CreateDateFilename(string dir, DateTime? now = null)
        {
            return Path.Combine(dir, (now?? DateTime.UtcNow).ToString("yyyy-MM-dd") + ".csv");
        }

        public List<string> ChannelNames => tc08Config.ChannelNames;

        public void InitSystem()
        {
            Task.Factory.StartNew(MainThreadFunc, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Read only by InitTc08, so it takes effect at the next Connect made while no unit is
        /// open.
        /// </summary>
        internal void SetEnabled(bool rptDaqEnabled) =>  systemEnabled = rptDaqEnabled;

        public void Shutdown()
        {
            tokenSource.Cancel();
        }
        /// <summary>
        /// Opens the unit only when no handle is held; even a failed or disabled open still opens
        /// the daily stream, and the header is written only into a new file.
        /// </summary>
        public void Connect()
        {
            if (handle == 0)
            {
                InitTc08();
            }
            lock (this)
            {
                bool fileExists = System.IO.File.Exists(DateFilename);
                dateStream = new StreamWriter(DateFilename, true); 
                if (!fileExists)
                {
                    dateStream.WriteLine(CsvHeader);
                }
            }
        }
        /// <summary>
        /// Zeroing handle first makes the polling task return before it reaches the stream that is
        /// set to null below.
        /// </summary>
        public void Disconnect()
        {
            if (handle != 0)
            {
                PICODLL.TC08CloseUnit(handle);
                handle = 0;
            }
            lock (this)
            {
                dateStream.Close();
                dateStream = null;
            }
        }
        /// <summary>
        /// Resetting headerWritten makes the first recorded sample write CsvHeader into tc08.csv.
        /// </summary>
        public void PrepareRecording(PrepareInfo prepareInfo)
        {
            lock (fileRecord)
            {
                headerWritten = false;

                string filename = prepareInfo.PathTo("tc08.csv");
                fileRecord.PrepareRecording(new PrepareInfo(filename));
            }
        }

        public void StartRecording(StartInfo startInfo)
        {
            lock (fileRecord)
            {
                recording = true;
                recordedCount = 0;
                fileRecord.StartRecording(startInfo);
                // A null timer makes the next poll read at once instead of waiting out the
                // interval.
                this.sampleTimer = null;
            }
        }
        public void StopRecording(StopInfo stopInfo)
        {
            lock (fileRecord)
            {
                recording = false;
                fileRecord.StopRecording(stopInfo);
            }
        }

        public void InitTc08()
        {
            if (!systemEnabled) return;
            handle = PICODLL.TC08OpenUnit();

            // With a zero handle, openUnitFailed stops all polling until a later InitTc08
            // succeeds.
            if (handle == 0)
            {
                Logger.I.WriteError("TC-08 TC08OpenUnit returns 0");
                openUnitFailed = true;
                return;
            }
            openUnitFailed = false;
            // Mains rejection is fixed at 50 Hz; a failed call is only logged.
            var freq = PICODLL.MainsFrequency.USBTC08_MAINS_FIFTY_HERTZ;
            if (PICODLL.TC08SetMains(handle, freq) != 1)
            {
                Logger.I.WriteError("TC08SetMains {0}", PICODLL.TC08GetLastError(handle));
            }
            Logger.I.Write("Pico TC-08 handle={0}", handle);
            SetChannels();
        }
        /// <summary>
        /// Sets channels 0 to 8 to type 'K'; a zero return is logged with the last error and the
        /// loop goes on.
        /// </summary>
        void SetChannels()
        {
            for (short channel = 0; channel <= 8; channel++)
            {
                short err = PICODLL.TC08SetChannel(handle, channel, 'K');
                if (err == 0)
                {
                    var lastError = PICODLL.TC08GetLastError(handle);
                    Logger.I.WriteError("TC08SetChannel {0} lasterror={1} {2}", channel, lastError, GetLastErrorText(lastError));
                }
            }
        }

        /// <summary>
        /// Only code 15 has a text; any other code comes back as, e.g., "3?".
        /// </summary>
        private string GetLastErrorText(short code)
        {
            if (code == 15) return "The PC has lost communication with the device.";
            return code + "?";
        }

        #region MainThreadFunc
        /// <summary>
        /// Runs until Shutdown cancels the token; each pass reads at most once and then sleeps 100
        /// ms, so reads can come up to about 100 ms after the interval.
        /// </summary>
        public void MainThreadFunc()
        {
            Thread.CurrentThread.Name = "Tc08System";
            while (!tokenSource.IsCancellationRequested)
            {
                MainThreadFuncWork();
                Thread.Sleep(100);
            }
            Logger.I.WriteDebug("Tc08System.MainThreadFunc thread exit");
        }

        public class ViewStateEventArgs : EventArgs
        {
            public float[] Values { get; set; }
        }
        public delegate void ViewStateHandler(object sender, ViewStateEventArgs args);
        public event ViewStateHandler ViewStateEvent;
        CancellationTokenSource tokenSource = new CancellationTokenSource();

        private unsafe void MainThreadFuncWork()
        {
            var values = new float[9];  // 8+1
            if (openUnitFailed || handle == 0) return;
            short overflow;
            // Frequency is used as a period in seconds: 5 gives 5000 ms between reads. In the
            // first 5 s after connecting the gap drops to 2 ms, which the 100 ms sleep stretches
            // to about 100 ms.
            int min = this.tc08Config.Frequency * 1000;
            if (app.ConnectStartTimer.ElapsedMilliseconds < 5000)
                // So the operator can see the unit is recording at startup
                min = 2;
            if (sampleTimer != null && sampleTimer.ElapsedMilliseconds < min) return;
            if (sampleTimer == null)
            {
                sampleTimer = new Stopwatch();
            }
            sampleTimer.Restart();
            // unsafe is needed only for the address of overflow; values receives nine readings in
            // degrees Celsius.
            var rc = PICODLL.TC08GetSingle(handle, values,
                 &overflow, PICODLL.TempUnit.USBTC08_UNITS_CENTIGRADE);
            // A failed read writes nothing and leaves LastDataTimer running, so repeated failures
            // make AllowRecording report the unit as stale.
            if (rc == 0)
            {
                Logger.I.WriteError("TC08GetSingle {0} lasterror={1}", rc, PICODLL.TC08GetLastError(handle));
                return;
            }
            else
            {
                LastDataTimer.Restart();
                Logger.I.WriteTrace("TC08GetSingle {0}", string.Join(" ", values.Select(p => Util.DoubleToString(p, "{0:F2}"))));
            }
            var args = new ViewStateEventArgs() { Values = values };
            ViewStateEvent?.Invoke(this, args);
            DateTime now = DateTime.UtcNow;
            var dateFilename = CreateDateFilename(DateDirectory, now);
            // Day rollover: the old file is closed and the new one opened for append; unlike
            // Connect, the header is written on every switch.
            if (DateFilename != dateFilename)
            {
                DateFilename = dateFilename;
                lock(this)
                {
                    dateStream.Close();
                    dateStream = new System.IO.StreamWriter(DateFilename, true);
                    dateStream.WriteLine(CsvHeader);
                }
            }
            // Thirteen columns matching CsvHeader. The timestamp is divided by 1000 and printed
            // with three zeros appended, which zeroes its last three digits: 1234567 becomes
            // 1234000.
            var text = string.Format(CultureInfo.InvariantCulture,
                "{0}000,{1},{2:F6},{3},{4:F4}, {5:F2},{6:F2},{7:F2},{8:F2},{9:F2},{10:F2},{11:F2},{12:F2}",
                SerializeUtil.FromDateTime((DateTimeOffset)now) / 1000,
                now.ToLocalTime().ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                app.GetStation(),
                overflow, values[0],
                values[1], values[2], values[3], values[4], values[5], values[6], values[7], values[8]);
            lock (this)
            {
                dateStream?.WriteLine(text);
            }
            // While recording, rows also go to the recording file, with the header written once
            // before the first; the daily stream is flushed only while not recording.
            if (recording)
            {
                lock(fileRecord)
                {
                    if (!headerWritten)
                    {
                        fileRecord.WriteLine(CsvHeader);
                        headerWritten = true;
                    }
                    fileRecord.WriteLine(text);
                    this.recordedCount++;
                }
            }
            else
            {
                dateStream?.Flush();
            }
        }
        #endregion

        #region IRecord
        /// <summary>
        /// Refuses when no unit is open, or when the last good read is older than twice the sample
        /// period, e.g. over 10 s for Frequency 5; errorText then names the missing or stale unit.
        /// </summary>
        internal bool AllowRecording(out string errorText)
        {
            errorText = "";
            var allow = true;
            if (handle == 0) // TC-08
            {
                allow = false;
                errorText += "TC-08 ";
            }
            else if (LastDataTimer.Elapsed.TotalSeconds > 2 * tc08Config.Frequency)
            {
                errorText += "TC-08-STALE ";
                return false;
            }
            return allow;
        }
        public void ArmRecording(ArmInfo armInfo)
        {
        }
        #endregion
    }
}
