/*
 * Reads and writes a fixed-layout file header. It starts with an 8-byte zero-terminated ASCII tag,
 * then holds 32-bit flags, a 32-bit time-zone offset, start and stop times as 64-bit values, and a
 * 64-bit end-of-data position: 40 bytes when written. WriteRawMessage prefixes those bytes with a
 * Raw message header, and Read or ReadRawMessage restore the fields, honouring the flags.
 * SetStopInfo only adds flags, so SetStartTime must run first to clear stale ones.
 */
using System;
using System.IO;
using System.Text;
using SyvoVio;

namespace DraleTra
{
    /// <summary>
    /// Bits set by SetStopInfo; only EndOfDataPosition is checked, deciding whether Read takes the
    /// last field.
    /// </summary>
    [Flags]
    public enum FileHeaderSetFlags : UInt32
    {
        Time = 1u << 0,
        EndOfDataPosition = 1u << 1
    }

    public class RawFileHeader : IMessage
    {
        public uint GetTypeCode()
        {
            return (UInt32)MessageCode.FileHeader;
        }

        public FileHeaderSetFlags SetFlags { get; set; }

        /// <summary>
        /// Local offset from UTC in seconds, captured in SetStartTime: UTC+2 gives 7200.
        /// </summary>
        public int TimeZoneOffset { get; set; }

        public long StartTime { get; set; }

        public long StopTime { get; set; }

        public long EndOfDataPosition { get; set; }

        public DateTimeOffset StartDateTime
        {
            get { return SerializeUtil.ToDateTime(StartTime); }
            set { StartTime = SerializeUtil.FromDateTime(value); }
        }

        public DateTimeOffset StopDateTime
        {
            get { return SerializeUtil.ToDateTime(StopTime); }
            set { StopTime = SerializeUtil.FromDateTime(value); }
        }

        public void Read(byte[] buffer, int count)
        {
            // 32 bytes cover tag, flags, offset and both times. The end position at offset 32 is
            // read only when its flag is set and 40 bytes are present; otherwise it is 0.
            if (count < 32)
                throw new Exception("header to short");
            var headerString = ByteUtil.GetZStringASCII(buffer, 0, 8);
            // A mismatching tag is attached to the exception's Data under "headerString".
            if (headerString != "EVREDOR")
            {
                var ex = new Exception("Bad header string");
                ex.Data.Add("headerString", headerString);
                throw ex;
            }
            SetFlags = (FileHeaderSetFlags)ByteUtil.GetUInt32(buffer, 8);
            TimeZoneOffset = ByteUtil.GetInt32(buffer, 12);
            StartTime = ByteUtil.GetInt64(buffer, 16);
            StopTime = ByteUtil.GetInt64(buffer, 24);
            EndOfDataPosition = 0;
            if ((SetFlags & FileHeaderSetFlags.EndOfDataPosition) != 0 && count >= 40)
                EndOfDataPosition = ByteUtil.GetInt64(buffer, 32);
        }

        public void ReadRawMessage(Stream stream, int count)
        {
            var buffer = new byte[count];
            // A single Read call, so a stream that hands back fewer than count bytes at once
            // raises an exception even if more data follows.
            var bytesRead = (long)stream.Read(buffer, 0, count);
            if (bytesRead < count)
                throw new Exception("Too few bytes to read FileHeader: " + bytesRead);
            Read(buffer, count);
        }

        private long InternalWrite(Stream stream)
        {
            var p = stream.Position;
            // Seven ASCII bytes and the zero terminator fill the 8-byte field; flags follow at
            // offset 8.
            var headerString = Encoding.ASCII.GetBytes("EVREDOR\0");
            stream.Write(headerString, 0, headerString.Length);
            ByteUtil.WriteUInt32(stream, (UInt32)SetFlags);
            ByteUtil.WriteInt32(stream, TimeZoneOffset);
            ByteUtil.WriteInt64(stream, StartTime);
            ByteUtil.WriteInt64(stream, StopTime);
            ByteUtil.WriteInt64(stream, EndOfDataPosition);
            return stream.Position - p;
        }

        public void WriteRawMessage(Stream stream)
        {
            // Buffering into a MemoryStream gives the body length, 40 bytes, which the message
            // header needs before the body is copied.
            var ms = new MemoryStream();
            InternalWrite(ms);
            SerializeUtil.WriteMessageHeader(stream, 
                StorageType.Raw, GetTypeCode(), (UInt32)ms.Length);
            // Rewinding is required because CopyTo starts at the current position, which sits at
            // the end after writing.
            ms.Position = 0;
            ms.CopyTo(stream);
        }

        public void SetStartTime()
        {
            // Clears both flags so a reused header does not carry an earlier EndOfDataPosition
            // flag.
            SetFlags = (FileHeaderSetFlags)0;
            StartDateTime = DateTimeOffset.UtcNow;
            StopTime = 0;
            TimeZoneOffset = (int) TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalSeconds;
        }

        public void SetStopInfo(long? endOfDataPosition)
        {
            StopDateTime = DateTimeOffset.UtcNow;
            // Flags are OR-ed in here and never cleared.
            SetFlags |= FileHeaderSetFlags.Time;
            if (endOfDataPosition.HasValue)
            {
                SetFlags |= FileHeaderSetFlags.EndOfDataPosition;
                EndOfDataPosition = endOfDataPosition.Value;
            }
            else
                EndOfDataPosition = 0;
        }
    }
}
