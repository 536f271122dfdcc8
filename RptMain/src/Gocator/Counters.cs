/*
 * Tracks four kinds of per-sensor drop and loss tallies and their sum, with helpers that snapshot,
 * clone, add and subtract them field by field. GocatorValidation implements
 * DrsClientLib.IValidation. Its error count is TotalCounters.TotalCount. Its error text is the
 * total line followed by one block per record, each showing that sensor's raw counters and its
 * grouped counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gocator
{
    public class Counters
    {
        public int SyncLostCount { get; set; } = 0;
        public long EthernetDrops { get; set; } = 0;
        public long OutputDrops { get; set; } = 0;
        public long TriggerDrops { get; set; } = 0;

        /// <summary>
        /// SyncLostCount is an int and widens to long in this sum; for example 1 + 2 + 3 + 4 gives
        /// 10.
        /// </summary>
        public long TotalCount => SyncLostCount + EthernetDrops + OutputDrops + TriggerDrops;

        /// <summary>
        /// Overwrites the target's fields in place rather than creating a new object, so anyone
        /// holding that target sees the new values; SensorInfo.CalcGroupingCounters uses this to
        /// move its baseline snapshot forward.
        /// </summary>
        public void CopyTo(Counters data)
        {
            data.SyncLostCount = this.SyncLostCount;
            data.EthernetDrops = this.EthernetDrops;
            data.OutputDrops = this.OutputDrops;
            data.TriggerDrops = this.TriggerDrops;
        }

        /// <summary>
        /// Computes a minus b field by field with no clamping: EthernetDrops of 10 and 4 give 6,
        /// while 4 and 10 give -6, so the later snapshot belongs in a.
        /// </summary>
        public static Counters Subtract(Counters a, Counters b)
        {
            return new Counters
            {
                SyncLostCount = a.SyncLostCount - b.SyncLostCount,
                EthernetDrops = a.EthernetDrops - b.EthernetDrops,
                OutputDrops = a.OutputDrops - b.OutputDrops,
                TriggerDrops = a.TriggerDrops - b.TriggerDrops,
            };
        }

        /// <summary>
        /// All four fields are value types, so later changes to either object do not affect the
        /// other.
        /// </summary>
        public Counters Clone()
        {
            return new Counters
            {
                SyncLostCount = this.SyncLostCount,
                EthernetDrops = this.EthernetDrops,
                OutputDrops = this.OutputDrops,
                TriggerDrops = this.TriggerDrops
            };
        }


        public override string ToString()
        {
            return string.Format("SyncLostCount={0} EthernetDrops={1} OutputDrops={2} TriggerDrops={3} TotalCount={4}",
                SyncLostCount, EthernetDrops, OutputDrops, TriggerDrops, TotalCount);
        }


        /// <summary>
        /// Accumulates into this object; the argument is left unchanged.
        /// </summary>
        internal void Add(Counters counters)
        {
            EthernetDrops += counters.EthernetDrops;
            OutputDrops += counters.OutputDrops;
            TriggerDrops += counters.TriggerDrops;
            SyncLostCount += counters.SyncLostCount;
        }
    }


    [Serializable]
    public class GocatorValidationRecord
    {
        public UInt32 Id { get; set; }
        public int Index { get; set; }
        public Counters Counters { get; set; }
        public Counters GroupingCounters { get; set; }        
    }


    [Serializable]
    public class GocatorValidation : DrsClientLib.IValidation
    {
        public Counters TotalCounters { get; set; } = new Counters();
        public List<GocatorValidationRecord> Records { get; set; } = new List<GocatorValidationRecord>();

        public override string ToString()
        {
            string str = TotalCounters.ToString() + Environment.NewLine;
            foreach (var record in Records)
            {
                str += string.Format("{0}", Environment.NewLine);
                str += string.Format("* Gocator #{0} Index={1}{2}", record.Id, record.Index, Environment.NewLine);
                str += string.Format("Total   {0}{1}", record.Counters, Environment.NewLine);
                str += string.Format("Grouped {0}{1}", record.GroupingCounters, Environment.NewLine);
            }
            return str;
        }

        #region IValidation Members

        /// <summary>
        /// Narrows the long total to int.
        /// </summary>
        public int GetErrorCount()
        {
            return (int)TotalCounters.TotalCount;
        }

        public string GetErrorText()
        {
            return ToString();
        }

        #endregion
    }
}
