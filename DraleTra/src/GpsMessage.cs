/*
 * Holds one GPS fix, parsed from a whitespace-separated text line or filled by protobuf, and turns
 * it back into a line. Doubles start as NaN and strings as empty, so fields missing from the line
 * stay recognisable. Status and SpaceVehicles stay 0 when absent.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using SyvoVio;
using ProtoBuf;
using System.Globalization;

namespace DraleTra
{
    [ProtoContract]
    public class GpsMessage : DualMessage
    {
        /// <summary>
        /// The text the message was parsed from. It is not a protobuf member, so a deserialized
        /// message rebuilds its line from the fields.
        /// </summary>
        private string line;

        public override UInt32 GetTypeCode()
        {
            return (UInt32)MessageCode.Gps;
        }

        public override string GetGroupName()
        {
            return "GPS";
        }

        [ProtoMember(1)]
        public double Utc { get; set; }

        [ProtoMember(2)]
        public double Latitude { get; set; }

        [ProtoMember(3)]
        public double Longitude { get; set; }

        [ProtoMember(4)]
        public double Altitude { get; set; }

        [ProtoMember(5)]
        public int Status { get; set; }

        [ProtoMember(6)]
        public int SpaceVehicles { get; set; }

        [ProtoMember(7)]
        public double Station { get; set; }

        [ProtoMember(8)]
        public double HDOP { get; set; }

        [ProtoMember(9)]
        public string Age { get; set; }

        [ProtoMember(10)]
        public string Beacon { get; set; }

        public GpsMessage()
        {
            Station = Altitude = Longitude = Latitude = Utc = HDOP = double.NaN;
            Age = Beacon = "";
        }

        public GpsMessage(string line)
            : this()
        {
            this.line = line;
            // Token 0 is skipped and tokens 1 to 3 are required; a line with fewer than four
            // tokens throws from the indexer. Leading whitespace yields an empty first token and
            // shifts every field by one.
            var items = Regex.Split(line, @"\s+").ToList();
            Utc = Util.ToDouble(items[1]);
            Latitude = Util.ToDouble(items[2]);
            Longitude = Util.ToDouble(items[3]);
            if (items.Count() > 4)
                Altitude = Util.ToDouble(items[4]);
            if (items.Count() > 5)
                Status = int.Parse(items[5]);
            if (items.Count() > 6)
                SpaceVehicles = int.Parse(items[6]);
            // The parsed station value is scaled by 1000, so 1.25 becomes 1250.
            if (items.Count() > 7)
                Station = 1000.0 * Util.ToDouble(items[7]);
            if (items.Count() > 8)
                HDOP = Util.ToDouble(items[8]);
            if (items.Count() > 9)
                Age = items[9];
            if (items.Count() > 10)
                Beacon = items[10];
        }

        public override string ToLine()
        {
            // Only Utc, latitude, longitude and, when not NaN, altitude are rebuilt; the remaining
            // fields do not appear in the line.
            if (String.IsNullOrEmpty(line))
            {
                var l = string.Format(CultureInfo.InvariantCulture,
                    "GPS {0} {1} {2}", Utc, Latitude, Longitude);
                if (double.IsNaN(Altitude))
                    return l;
                l += " " + Util.DoubleToString(Altitude);
                return l;
            }
            return line;
        }
    }
}
