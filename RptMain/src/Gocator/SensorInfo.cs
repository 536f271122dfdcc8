/*
 * Holds the live state of one sensor: identity, acquisition counts, speed, frame-index tracking,
 * readings and several Counters snapshots. CalcGroupingCounters is meant to be called repeatedly.
 * It turns the raw Counters into counts of time windows in which drops happened, using
 * GroupingStartCounters as the baseline left by the previous window and CountersStopwatch as the
 * window timer.
 */
using System.Diagnostics;

namespace Gocator
{
	public class SensorInfo
	{
        public uint Id { get; set; }
        public int Index { get; set; }
        public uint GoIndex { get; set; }        
        public RptMain.Gocator.GoState GoState { get; set; }
        public double? MaxFrameRate { get; set; }

        internal int lastReceivedCount;
        public int ReceivedCount { get; set; } = 0;
        public int RecordedCount { get; set; } = 0;
        public Stopwatch LastTime { get; set; }
        public ulong lastEncoderValue { get; set; }
        public ulong lastTimestamp { get; set; }
        public double Speed { get; set; } = 0;
        public bool Aligned { get; set; }
        public RptMain.Gocator.GocatorBinFile BinFile { get; set; }
        public int BinFileCount { get; set; } = 0;
        public ulong? FrameIndex { get; set; }
        public ulong PrevFrameIndex { get; set; }
        public ulong FrameIndexSkipCount { get; set; }
        public ulong FrameIndexSkips { get; set; }
        public TalmeTo.BitSyncDetector BitSyncDetector { get; set; }
        public int SyncLostCount { get; set; }

        public string IpAddr { get; set; }
        public double RxRate { get; set; }
        public string Temperature { get; set; }

        public Stopwatch DataLastTime { get; set; } = Stopwatch.StartNew();

        public double MiddleValue { get; set; } = double.NaN;
        public double PositionMm { get; set; } = double.NaN;
        public double SpotRatio { get; set; } = 0;


        public override string ToString()
        {
            return string.Format("Id={0} Index={1} {2} RX {3} REC {4} Speed={5} GoIndex={6}",
                Id, Index, GoState, ReceivedCount, RecordedCount, Speed, GoIndex);
        }


        public Counters Counters { get; set; } = new Counters();
        public Counters StartCounters { get; set; } = new Counters();
        public Counters StopCounters { get; set; } = new Counters();
        public Counters GroupingStartCounters { get; set; } = new Counters();
        public Counters GroupingCounters { get; set; } = new Counters();
        /// <summary>
        /// Starts running at construction, so the first grouping window ends about five seconds
        /// after the object is created.
        /// </summary>
        public Stopwatch CountersStopwatch = Stopwatch.StartNew();
        

        #region Clone

        /// <summary>
        /// Counters, StartCounters, StopCounters, GroupingCounters and DataLastTime are reference
        /// types assigned directly, so the clone shares those objects with the source. Members not
        /// listed, such as BinFile, BitSyncDetector and GroupingStartCounters, keep their defaults.
        /// BinFileCount is read from BinFile.FileCount, or 0 when BinFile is null.
        /// </summary>
        public SensorInfo Clone()
        {
            return new SensorInfo
            {
                Id = Id,
                Index = Index,
                GoIndex = GoIndex,
                GoState = GoState,                
                ReceivedCount = ReceivedCount,
                RecordedCount = RecordedCount,
                Speed = Speed,
                lastEncoderValue = lastEncoderValue,
                DataLastTime = DataLastTime,
                Aligned = Aligned,
                FrameIndex = FrameIndex,
                FrameIndexSkips = FrameIndexSkips,
                FrameIndexSkipCount = FrameIndexSkipCount,
                PrevFrameIndex = PrevFrameIndex,
                MiddleValue = MiddleValue,
                RxRate = RxRate,
                Temperature = Temperature,
                SpotRatio = SpotRatio,
                Counters = Counters,
                StartCounters = StartCounters,
                StopCounters = StopCounters,
                GroupingCounters = GroupingCounters,
                BinFileCount = BinFile == null ? 0 : BinFile.FileCount,                
                PositionMm = PositionMm,
                IpAddr = IpAddr,
                MaxFrameRate = MaxFrameRate
            };
        }

        #endregion

        /// <summary>
        /// Counts windows, not events: if Counters.TriggerDrops rises from 3 to 10 within one
        /// window, GroupingCounters.TriggerDrops grows by only 1. Only TriggerDrops and
        /// SyncLostCount are grouped; the other two fields of GroupingCounters are not touched
        /// here.
        /// </summary>
        public void CalcGroupingCounters(bool force)
        {
            // Proceeds once more than 5000 ms have passed since the last restart, or at once when
            // force is true; otherwise the call does nothing.
            if (CountersStopwatch.ElapsedMilliseconds > 5000 | force)
            {
                CountersStopwatch.Restart();

                if (this.Counters.TriggerDrops - GroupingStartCounters.TriggerDrops > 0)
                    GroupingCounters.TriggerDrops++;

                if (this.Counters.SyncLostCount - GroupingStartCounters.SyncLostCount > 0)
                    GroupingCounters.SyncLostCount++;

                // Moving the baseline to the current values after comparing keeps drops already
                // counted from being counted again in the next window.
                this.Counters.CopyTo(GroupingStartCounters);
            }
        }
    }
}
