/*
 * Pairs a station value with a timestamp and an optional GPS fix. A NaN station and a
 * long.MinValue time mark values not yet set, and DateTime converts Time through SerializeUtil.
 */
using System;
using ProtoBuf;

namespace DraleTra
{
    [ProtoContract]
    public class Location
    {
        [ProtoMember(1)]
        public double Station { get; set; }

        [ProtoMember(2)]
        public long Time { get; set; }

        [ProtoMember(3)]
        public GpsMessage Gps { get; set; }

        public DateTimeOffset DateTime
        {
            get { return SerializeUtil.ToDateTime(Time); }
            set { Time = SerializeUtil.FromDateTime(value); }
        }

        public Location()
        {
            Station = double.NaN;
            Time = long.MinValue;
        }

        public override string ToString()
        {
            // GPS coordinates are appended only when a fix is attached.
            return Gps == null
                ? string.Format("Location {0}m {1}", Station, Time)
                : string.Format("Location {0}m {1} Lat={2} Long={3} Alt={4}", Station, Time, Gps.Latitude, Gps.Longitude, Gps.Altitude);
        }
    }
}
