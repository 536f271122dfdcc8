using System;
using Applets;
using TestShared;
using Xunit;

namespace HCameraTests
{
    /// <summary> The camera applet with its camera open, under a stand-in Control on 127.0.0.24 </summary>
    public class HCameraFixture : AppletFixture
    {
        public HCameraFixture()
            : base("HCamera", "127.0.0.24", "5051-123", () =>
            {
                Program.Applet = new HCameraApplet();
                Assert.True(Program.Applet.MainStart());
                Assert.True(HCameraApplet.Display.OpenCamera());
            }, "MESSAGE HCamera STATUS")
        {
        }

        public static new void WaitFor(Func<bool> condition) => WaitFor(condition, 10);

        /// <summary>Parses a trigger line for this camera and waits until its image reached the display</summary>
        public static void Snap(string line)
        {
            double station = double.Parse(line.Split(' ')[3], System.Globalization.CultureInfo.InvariantCulture);
            Messages.ParseMessage(line);
            WaitFor(() => HCameraApplet.Display.LastSnap != null && Math.Abs(HCameraApplet.Display.LastSnap.Station.Default - station) < 1e-9);
        }

        protected override void Stop() => HCameraApplet.Display.CloseCamera();
    }

    [CollectionDefinition("HCamera")]
    public class HCameraCollection : ICollectionFixture<HCameraFixture>
    {
    }
}
