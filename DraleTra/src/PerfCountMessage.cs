/*
 * Carries named performance counter values with a timestamp and station, serialized by protobuf
 * and rendered as a comma-separated line.
 */
using System;
using System.Globalization;
using ProtoBuf;

namespace DraleTra
{
    [ProtoContract]
    public class PerfCountMessage : DualMessage
    {
        [ProtoMember(1)]
        public long Timestamp { get; set; }

        [ProtoMember(2)]
        public string[] Names { get; set; }

        [ProtoMember(3)]
        public float[] Values { get; set; }

        [ProtoMember(4)]
        public double Station { get; set; }

        public override string ToString()
        {
            // Pairs Names[i] with Values[i], so both must be non-null and Values at least as long
            // as Names.
            var counters = "";
            for (int i = 0; i < Names.Length; i++)
            {
                counters += string.Format(" {0}={1}", Names[i], Values[i]);
            }
            return string.Format("PerfCountInfo{0}", counters);
        }

        public override UInt32 GetTypeCode()
        {
            return (UInt32)MessageCode.RwdPerformanceCounters;
        }

        public override string ToLine()
        {
            // Needs three values: station 12.5, timestamp 100 and values 1.24, 2, 3.456 give
            // "5281, 12.5, 100, 1.2, 2, 3.46" under the invariant culture.
            if (Values == null || Values.Length < 3)
                return "";
            return string.Format(CultureInfo.InvariantCulture,
                "5281, {0}, {1}, {2:F1}, {3}, {4:F2}", Station, Timestamp, Values[0], Values[1], Values[2]);
        }

        public override string GetGroupName()
        {
            throw new NotSupportedException();
        }
    }
}
