using System;
using System.IO;
using System.Text;

namespace DraleTra
{
    /// <summary>
    /// Big-endian (network order) reading and writing of numbers, as the DRS messages lay them out.
    /// </summary>
    public static class ByteUtil
    {
        /// <summary>
        /// ASCII text of buffer[index, index + count) up to the first zero byte.
        /// </summary>
        public static string GetZStringASCII(byte[] buffer, int index, int count)
        {
            // The search for a zero byte stays inside the count bytes, and without one the whole
            // range is used. For example, 41 42 00 43 with count 4 gives "AB".
            var end = Array.IndexOf(buffer, (byte)0, index, count);
            return Encoding.ASCII.GetString(buffer, index, (end < 0 ? index + count : end) - index);
        }

        /// <summary>
        /// Most significant byte first: 00 00 00 00 00 00 01 02 gives 0x0102.
        /// </summary>
        public static UInt64 GetUInt64(byte[] buffer, int index)
        {
            UInt64 value = 0;
            for (int i = 0; i < 8; i++)
                value = (value << 8) | buffer[index + i];
            return value;
        }
        public static UInt32 GetUInt32(byte[] buffer, int index)
        {
            return ((UInt32)buffer[index] << 24) | ((UInt32)buffer[index + 1] << 16) | ((UInt32)buffer[index + 2] << 8) | buffer[index + 3];
        }
        public static Int32 GetInt32(byte[] buffer, int index)
        {
            // The cast keeps the bits in the default unchecked context, so FF FF FF FF gives -1.
            return (Int32)GetUInt32(buffer, index);
        }
        public static Int64 GetInt64(byte[] buffer, int index)
        {
            return (Int64)GetUInt64(buffer, index);
        }

        private static void Write(Stream stream, UInt64 value, int count)
        {
            // Writes the low count bytes, highest first: 0x01020304 with count 4 writes 01 02 03
            // 04.
            for (int i = count - 1; i >= 0; i--)
                stream.WriteByte((byte)(value >> (8 * i)));
        }
        public static void WriteUInt32(Stream stream, UInt32 value)
        {
            Write(stream, value, 4);
        }
        public static void WriteInt32(Stream stream, Int32 value)
        {
            Write(stream, (UInt32)value, 4);
        }
        public static void WriteInt64(Stream stream, Int64 value)
        {
            Write(stream, (UInt64)value, 8);
        }

        /// <summary>
        /// Hex lines of bytesPerLine bytes, each with its offset.
        /// </summary>
        public static string HexDump(byte[] buffer, int bytesPerLine)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < buffer.Length; i += bytesPerLine)
            {
                if (i > 0)
                    sb.AppendLine();
                // Offsets are four hex digits, so with 16 bytes per line the second line starts
                // "0010:".
                sb.AppendFormat("{0:X4}:", i);
                for (int j = i; j < i + bytesPerLine && j < buffer.Length; j++)
                    sb.AppendFormat(" {0:X2}", buffer[j]);
            }
            return sb.ToString();
        }
    }
}
