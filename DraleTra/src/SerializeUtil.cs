using System;
using System.IO;
using ProtoBuf;
using SyvoVio;

namespace DraleTra
{
    /// <summary>
    /// The 8-byte DRS message header: storage type, a zero byte, the 24-bit big-endian total
    /// length (header included) and the 24-bit big-endian type code; and times as milliseconds
    /// since 1970-01-01 UTC.
    /// </summary>
    public static class SerializeUtil
    {
        public const int MessageHeaderLength = 8;

        public static DateTimeOffset ToDateTime(long milliseconds)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds);
        }
        public static long FromDateTime(DateTimeOffset time)
        {
            return time.ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// Writes the header of a message whose payload is length bytes long.
        /// </summary>
        public static void WriteMessageHeader(Stream stream, StorageType storageType, uint type, uint length)
        {
            var total = length + MessageHeaderLength;
            if (total >= (1u << 24) || type >= (1u << 24))
                throw new ArgumentException("Message too long or type code too big");
            stream.WriteByte((byte)storageType);
            stream.WriteByte(0);
            stream.WriteByte((byte)(total >> 16));
            stream.WriteByte((byte)(total >> 8));
            stream.WriteByte((byte)total);
            stream.WriteByte((byte)(type >> 16));
            stream.WriteByte((byte)(type >> 8));
            stream.WriteByte((byte)type);
        }

        /// <summary>
        /// Reads the header at buffer[index]; returns the header length, length is the payload's.
        /// </summary>
        public static uint ReadMessageHeader(byte[] buffer, int index, out StorageType storageType, out uint length, out uint typecode)
        {
            storageType = (StorageType)buffer[index];
            length = (((uint)buffer[index + 2] << 16) | ((uint)buffer[index + 3] << 8) | buffer[index + 4]) - MessageHeaderLength;
            typecode = ((uint)buffer[index + 5] << 16) | ((uint)buffer[index + 6] << 8) | buffer[index + 7];
            return MessageHeaderLength;
        }

        public static void WriteProtobufMessage(Stream stream, IMessage message, uint type)
        {
            var ms = new MemoryStream();
            Serializer.NonGeneric.Serialize(ms, message);
            WriteMessageHeader(stream, StorageType.Protobuf, type, (uint)ms.Length);
            ms.Position = 0;
            ms.CopyTo(stream);
        }

        public static string MessageToDebugString(object message)
        {
            return message.GetType().Name + " " + Util.ObjectToString(message, 3);
        }
    }
}
