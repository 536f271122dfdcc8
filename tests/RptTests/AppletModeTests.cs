using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using RptMain;
using Xunit;
using static RptTests.DeviceFixture;
using static RptTests.RptFixture;

namespace RptTests
{
    [Collection("Rpt")]
    public class AppletModeTests
    {
        [Fact]
        public void InAppletModeTheLaunchersCtrlExitIsAcknowledgedAndClosesRptMain()
        {
            WriteConfig();
            // The test plays the launcher. RptForm in applet mode connects to this listener on the
            // DrsControl port, so the listener must be running before the form is built.
            var launcher = new TcpListener(IPAddress.Loopback, DrsControl.Port);
            launcher.Start();
            RptForm form = null;
            try
            {
                form = new RptForm(new[] { "9100-001", "/8", "/N:1", "/S", "/UA", "/L:English" });
                Get<System.Windows.Forms.Timer>(form, "timer1").Stop();
                var accept = launcher.AcceptTcpClientAsync();
                Pump(() => accept.IsCompleted);
                var reader = new StreamReader(accept.Result.GetStream(), Encoding.UTF8);
                string identity;
                // Lines before IDENTITY are skipped. If the stream ends first, ReadLine returns
                // null and StartsWith throws.
                while (!(identity = reader.ReadLine()).StartsWith("IDENTITY"))
                {
                }
                Assert.StartsWith("IDENTITY RptMain", identity);
                // CTRL QUIT follows CTRL EXIT in the same write. Only the first ACK is awaited,
                // and it must be for EXIT.
                var hello = Encoding.UTF8.GetBytes("CTRL EXIT\r\nCTRL QUIT\r\n");
                accept.Result.GetStream().Write(hello, 0, hello.Length);
                // ReadLine blocks, so it runs off the UI thread while Pump keeps the form's
                // messages flowing.
                var ack = System.Threading.Tasks.Task.Run(() =>
                {
                    string line;
                    while ((line = reader.ReadLine()) != null && !line.StartsWith("ACK"))
                    {
                    }
                    return line;
                });
                Pump(() => ack.IsCompleted);
                Assert.Equal("ACK CTRL EXIT", ack.Result);
                // the first pass of closing: disconnected and stopping
                Pump(() => Get<bool>(form, "closing"));
                Assert.False(Get<Rpt>(form, "rpt").Connected);
            }
            finally
            {
                // These statics are shared by the whole Rpt collection, so they are reset whatever
                // the test's outcome.
                Command.SetEquipmentType("");
                Command.SimulationMode = false;
                if (form != null)
                    Close(form);
                launcher.Stop();
            }
        }
    }
}
