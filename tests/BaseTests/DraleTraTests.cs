/*
 * Checks the message framing layer. A byte stream that holds a protobuf-framed GPS message, a text
 * line and an HTTP request is split at each message's end, and each part reports its protocol. A
 * raw file header and a protobuf body read back after their headers, and a GPS text line parses
 * into its fields. GpsFrame builds the one binary frame the tests share.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DraleTra;
using ProtoBuf;
using SyvoVio;
using Xunit;

namespace BaseTests
{
    public class DraleTraTests
    {
        /// <summary>
        /// Writes the parsed GPS message with a header in front of its protobuf body, tagged with
        /// the message's own type code.
        /// </summary>
        static byte[] GpsFrame(out GpsMessage gps)
        {
            gps = new GpsMessage("GPS 120000.5 47.25 8.5 430.5 2 9 1.234 0.9 5 B1");
            var ms = new MemoryStream();
            SerializeUtil.WriteProtobufMessage(ms, gps, gps.GetTypeCode());
            return ms.ToArray();
        }

        [Fact]
        public void StreamSplitsIntoDrsMessagesDccLinesAndHttpRequests()
        {
            GpsMessage gps;
            var frame = GpsFrame(out gps);
            var text = Encoding.ASCII.GetBytes("DMI 1.5\nGET /status HTTP/1.1\r\nHost: x\r\n\r\n");
            var stream = frame.Concat(text).ToArray();

            CoreProtocol protocol;
            // Each call takes the start and end of the range to look at. It returns the length of
            // the whole message at the start and reports its protocol; the next call begins where
            // this one ended.
            var n1 = CoreMessageUtil.GetMessageLength(stream, 0, stream.Length, out protocol);
            Assert.Equal(frame.Length, n1);
            Assert.Equal(CoreProtocol.DrsMessage, protocol);
            var n2 = CoreMessageUtil.GetMessageLength(stream, n1, stream.Length, out protocol);
            Assert.Equal("DMI 1.5\n", Encoding.ASCII.GetString(stream, n1, n2));
            Assert.Equal(CoreProtocol.DccLineBased, protocol);
            var n3 = CoreMessageUtil.GetMessageLength(stream, n1 + n2, stream.Length, out protocol);
            Assert.Equal(stream.Length, n1 + n2 + n3);
            Assert.Equal(CoreProtocol.Http, protocol);
            // a message not yet whole waits for more bytes
            Assert.Equal(0, CoreMessageUtil.GetMessageLength(stream, 0, frame.Length - 1, out protocol));
            // once every byte is taken, the empty range at the buffer's end waits for more
            Assert.Equal(0, CoreMessageUtil.GetMessageLength(stream, stream.Length, stream.Length, out protocol));

            int p;
            // GetFrameLength returns the whole binary frame, or 0 when the frame is cut short. For
            // the text bytes it returns their full length, the DMI line and the HTTP request
            // together, unlike GetMessageLength above. The out value is different for each of the
            // three inputs.
            Assert.Equal(frame.Length, CoreMessageUtil.GetFrameLength(1, stream, stream.Length, out p));
            Assert.Equal(2, p);
            Assert.Equal(0, CoreMessageUtil.GetFrameLength(1, frame, frame.Length - 1, out p));
            Assert.Equal(0, p);
            Assert.Equal(text.Length, CoreMessageUtil.GetFrameLength(1, text, text.Length, out p));
            Assert.Equal(81, p);
        }

        [Fact]
        public void RawFileHeaderReadsBackWhatWasWritten()
        {
            var header = new RawFileHeader();
            // These two calls set exactly the Time and EndOfDataPosition flags that are checked
            // after the read.
            header.SetStartTime();
            header.SetStopInfo(123456789);
            var ms = new MemoryStream();
            header.WriteRawMessage(ms);
            var bytes = ms.ToArray();

            StorageType storage;
            uint length, type;
            // ReadMessageHeader returns the header's length and reports the storage kind, the body
            // length and the message type; a raw file header's body is 40 bytes.
            var headerLength = (int)SerializeUtil.ReadMessageHeader(bytes, 0, out storage, out length, out type);
            Assert.Equal(StorageType.Raw, storage);
            Assert.Equal((uint)MessageCode.FileHeader, type);
            Assert.Equal(40u, length);

            // The stream is moved past the header, so ReadRawMessage starts at the body and reads
            // the length bytes given.
            ms.Position = headerLength;
            var read = new RawFileHeader();
            read.ReadRawMessage(ms, (int)length);
            Assert.Equal(FileHeaderSetFlags.Time | FileHeaderSetFlags.EndOfDataPosition, read.SetFlags);
            Assert.Equal(header.TimeZoneOffset, read.TimeZoneOffset);
            Assert.Equal(header.StartTime, read.StartTime);
            Assert.Equal(header.StopTime, read.StopTime);
            Assert.Equal(123456789, read.EndOfDataPosition);
        }

        [Fact]
        public void GpsLineParsesIntoGpsMessage()
        {
            // The fields after "GPS" are separated by spaces. The station written as 1.234 comes
            // back as 1234, and the age stays text.
            var gps = new GpsMessage("GPS 120000.5 47.25 8.5 430.5 2 9 1.234 0.9 5 B1");
            Assert.Equal(120000.5, gps.Utc);
            Assert.Equal(47.25, gps.Latitude);
            Assert.Equal(8.5, gps.Longitude);
            Assert.Equal(430.5, gps.Altitude);
            Assert.Equal(2, gps.Status);
            Assert.Equal(9, gps.SpaceVehicles);
            Assert.Equal(1234, gps.Station, 6);
            Assert.Equal(0.9, gps.HDOP);
            Assert.Equal("5", gps.Age);
            Assert.Equal("B1", gps.Beacon);
            // A line with only three values leaves Altitude as NaN.
            Assert.True(double.IsNaN(new GpsMessage("GPS 1 2 3").Altitude));
        }

        [Fact]
        public void ProtobufMessageReadsBackAfterItsHeader()
        {
            GpsMessage gps;
            var frame = GpsFrame(out gps);
            StorageType storage;
            uint length, type;
            var headerLength = (int)SerializeUtil.ReadMessageHeader(frame, 0, out storage, out length, out type);
            Assert.Equal(StorageType.Protobuf, storage);
            Assert.Equal((uint)MessageCode.Gps, type);
            // Header plus body fill the frame exactly, with nothing left after.
            Assert.Equal(frame.Length, headerLength + (int)length);

            // The body is read straight from the slice with protobuf-net. Comparing the
            // ObjectToString texts compares every field's value at once.
            var read = Serializer.Deserialize<GpsMessage>(new MemoryStream(frame, headerLength, (int)length));
            Assert.Equal(Util.ObjectToString(gps), Util.ObjectToString(read));
        }
    }
}
