using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Applets;
using Xunit;

namespace GpsTests
{
    [Collection("Gps")]
    public class SourceTests
    {
        readonly GpsFixture app;

        public SourceTests(GpsFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void ReceiverOnTcpIsJoinedAndItsSentencesGoToControl()
        {
            // The listener takes the receiver's place on the port the device is pointed to below,
            // so both must stay 15919.
            var receiver = new TcpListener(IPAddress.Parse(GpsFixture.Address), 15919);
            receiver.Start();
            GpsDevice gps = App.Devices.GpsDevice;
            try
            {
                gps.Source = DeviceSource.TcpPort;
                gps.TCPIP = GpsFixture.Address;
                gps.ListenPort = 15919;
                // The display checks the link on every tick: the first check tells Control the
                // source, the next one connects.
                app.Applet.CheckConnectionGps();
                Assert.Equal("SET GPS 4 9600 2 0", app.Next("SET GPS 4"));
                app.Applet.CheckConnectionGps();
                var accept = receiver.AcceptTcpClientAsync();
                Assert.True(accept.Wait(5000));
                using (TcpClient link = accept.Result)
                {
                    link.ReceiveTimeout = 5000;
                    var reader = new StreamReader(link.GetStream());
                    Assert.Equal("/GPS", reader.ReadLine());
                    // Up to 50 ticks of 50 ms, about 2.5 s in all, for the link to count as
                    // connected.
                    for (int i = 0; i < 50 && !gps.Connected; i++)
                    {
                        Thread.Sleep(50);
                        app.Applet.CheckConnectionGps();
                    }
                    Assert.True(gps.Connected);

                    string sentence = "$GPGGA,120000.00,4657.00000,N,00727.00000,E,2,09,0.9,540.00,M,48.0,M,1.0,0001*7C";
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(sentence + "\r\n");
                    link.GetStream().Write(bytes, 0, bytes.Length);
                    Assert.Equal(sentence, app.Next("$"));
                }
            }
            finally
            {
                // The source is ended before it is set back to Embedded, so the tests after this
                // one find the embedded source and no open link.
                app.Applet.TerminateSource();
                gps.Source = DeviceSource.Embedded;
                receiver.Stop();
            }
        }
    }
}
