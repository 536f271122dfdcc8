/*
 * Protobuf message holding start and stop locations plus a marker string, set to "(END)" by the
 * constructor and carried as field 99.
 */
using System;
using ProtoBuf;

namespace DraleTra
{
    [ProtoContract]
    public class EndOfDataMessage : IMessage
    {
        [ProtoMember(1)]
        public Location StartLocation { get; set; }

        [ProtoMember(2)]
        public Location StopLocation { get; set; }

        [ProtoMember(99)]
        public string StopMarker { get; set; }

        public EndOfDataMessage()
        {
            StopMarker = "(END)";
        }

        public uint GetTypeCode()
        {
            return (UInt32)MessageCode.EndOfData;
        }
    }
}
