/*
 * Protobuf record of six free-text facility fields, numbered 1 to 6 for serialization; ToString
 * delegates to Util.ObjectToString.
 */
using ProtoBuf;
using SyvoVio;

namespace DraleTra
{
    [ProtoContract]
    public class FacilityInfo
    {
        [ProtoMember(1)]
        public string Facility { get; set; }

        [ProtoMember(2)]
        public string Start { get; set; }

        [ProtoMember(3)]
        public string End { get; set; }

        [ProtoMember(4)]
        public string Section { get; set; }

        [ProtoMember(5)]
        public string StationZero { get; set; }

        [ProtoMember(6)]
        public string City { get; set; }

        public override string ToString()
        {
            return Util.ObjectToString(this);
        }
    }
}
