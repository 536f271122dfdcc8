using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DraleTra;
using DrsClientLib;
using Xunit;

namespace BaseTests
{
    public class DrsClientLibTests
    {
        /// <summary>
        /// Records every handler call in order. PREPARE logs the sender id, or null when no info is
        /// given.
        /// </summary>
        class Calls : IRecord, IMessageHandler
        {
            public List<object> Log = new List<object>();
            public void PrepareRecording(PrepareInfo prepareInfo) { Log.Add("PREPARE " + (prepareInfo == null ? "null" : prepareInfo.SenderId.ToString())); }
            public void ArmRecording(ArmInfo armInfo) { Log.Add("ARM"); }
            public void StartRecording(StartInfo startInfo) { Log.Add("START"); }
            public void StopRecording(StopInfo stopInfo) { Log.Add("STOP"); }
            public void OnDmi(int senderId, double dmiMeter) { Log.Add(dmiMeter); }
            public void OnGps(int senderId, GpsMessage gpsMessage) { Log.Add(gpsMessage); }
            public void OnMessage(Message message) { Log.Add(message); }
        }

        [Fact]
        public void AppletClientSendsIdentityAndReceivesLinesAndFrames()
        {
            // Port 0 lets the system pick a free port, which the client then reads from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = new BlockingCollection<object>();
            var client = new AsyncAppletClient("TEST", "1.0", "SN1", true, "");
            client.ProcessLineMessageFunc = line => received.Add(line);
            client.ProcessDrsMessageFunc = frame => received.Add(frame);
            client.AsyncConnect(new IPEndPoint(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port));
            try
            {
                using (var server = listener.AcceptTcpClient())
                {
                    var stream = server.GetStream();
                    // A read timeout makes a missing line fail the test instead of hanging it.
                    stream.ReadTimeout = 5000;
                    var reader = new StreamReader(stream, Encoding.UTF8);
                    Assert.Equal("IDENTITY TEST 1.0 SN1 UTF8", reader.ReadLine());
                    Assert.Equal("MESSAGE TEST SET", reader.ReadLine());
                    Assert.True(client.Connected);

                    var ms = new MemoryStream();
                    SerializeUtil.WriteProtobufMessage(ms, new GpsMessage("GPS 1 2 3"), (uint)MessageCode.Gps);
                    var frame = ms.ToArray();
                    var line = Encoding.UTF8.GetBytes("SET UNITS SI\r\n");
                    // The line goes out together with the first 5 bytes of the frame, and the rest
                    // follows after a pause. The client must pass the line on without its CR LF,
                    // and must join the frame across reads.
                    stream.Write(line.Concat(frame.Take(5)).ToArray(), 0, line.Length + 5);
                    Thread.Sleep(100);
                    stream.Write(frame, 5, frame.Length - 5);

                    object first, second;
                    Assert.True(received.TryTake(out first, 5000));
                    Assert.Equal("SET UNITS SI", first);
                    Assert.True(received.TryTake(out second, 5000));
                    // The frame reaches the handler whole, header included.
                    Assert.Equal(frame, second);
                }
                // After the server side is disposed, the client is given up to 50 × 100 ms to
                // notice the disconnection.
                for (int i = 0; i < 50 && client.Connected; i++)
                    Thread.Sleep(100);
                Assert.False(client.Connected);
            }
            finally
            {
                // Stopping in finally frees the port even when an assert fails.
                listener.Stop();
            }
        }

        [Fact]
        public void MessageParserTurnsLinesIntoHandlerCalls()
        {
            var calls = new Calls();
            var parser = new MessageParser(calls, calls);
            // Every line is passed with sender id 7.
            foreach (var line in new[] { "DMI 1.5", "SET DMI x -1 12.5 x 1.02", "GPS 120000 47.5 8.25 430 2 9 1.234",
                                         @"FILE PATH C:\Data\my run", "FILE NAME run 1", "FILE OPEN",
                                         "CTRL PREPARE 0", "CTRL ARM", "CTRL START", "CTRL STOP" })
                parser.HandleDccMessage(7, line);

            // DMI 1.5 km arrives as 1500 m.
            Assert.Equal(1500.0, calls.Log[0]);
            var setDmi = Assert.IsType<SetDmiMessage>(calls.Log[1]);
            Assert.Equal(-1, setDmi.Direction);
            Assert.Equal(12.5, setDmi.DmiValueInKm);
            Assert.Equal(1.02, setDmi.Calibration);
            Assert.Equal(1234, Assert.IsType<GpsMessage>(calls.Log[2]).Station, 6);
            // FILE PATH keeps the rest of the line, spaces included.
            Assert.Equal(@"C:\Data\my run", Assert.IsType<FilePathMessage>(calls.Log[3]).FilePath);
            Assert.Equal("run 1", Assert.IsType<FileNameMessage>(calls.Log[4]).Basename);
            // FILE OPEN and CTRL PREPARE 0 each lead to one PrepareRecording call, and only one of
            // them carries sender id 7.
            Assert.Equal(new object[] { "PREPARE null", "PREPARE 7", "ARM", "START", "STOP" }, calls.Log.Skip(5));
        }

        [Fact]
        public void RecordingStateStepsThroughPrepareArmStartStop()
        {
            var recorder = new Calls();
            var state = new RecordingState("data");
            state.RecordObjects.Add(recorder);

            // Arming before preparing throws, and so does starting before arming.
            Assert.Throws<Exception>(() => state.ArmRecording(new ArmInfo()));
            state.PrepareRecording(new PrepareInfo("data/run.mfv") { SenderId = 3 });
            Assert.Equal(MainState.Prepared, state.MainState);
            Assert.Throws<Exception>(() => state.StartRecording(new StartInfo()));
            state.ArmRecording(new ArmInfo());
            Assert.Equal(MainState.Armed, state.MainState);
            state.StartRecording(new StartInfo());
            // A second start while recording does not throw, and the recorder logs START only
            // once.
            state.StartRecording(new StartInfo());
            Assert.Equal(MainState.Recording, state.MainState);
            // The stop station stays NaN until a stop arrives.
            Assert.True(double.IsNaN(state.GetStopStationInMeter()));
            state.StopRecording(new StopInfo { StopLocation = new Location { Station = 250 } });

            // Stopping returns to NotPrepared and clears PrepareInfo, but keeps the stop station
            // of 250.
            Assert.Equal(MainState.NotPrepared, state.MainState);
            Assert.Null(state.PrepareInfo);
            Assert.Equal(250, state.GetStopStationInMeter());
            Assert.Equal(new object[] { "PREPARE 3", "ARM", "START", "STOP" }, recorder.Log);
        }
    }
}
