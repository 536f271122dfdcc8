/*
 * A message with no fields; only its StartOfData type code carries meaning.
 */
using System;
using ProtoBuf;

namespace DraleTra
{
    [ProtoContract]
    public class StartOfDataMessage : IMessage
    {
        public uint GetTypeCode()
        {
            return (UInt32)MessageCode.StartOfData;
        }
    }
}
