using Applets;
using TestShared;
using Xunit;

namespace DmiTests
{
    /// <summary> The DMI program as Control starts it (Program.Main's steps), under a stand-in Control on 127.0.0.33 </summary>
    public class DmiFixture : AppletFixture
    {
        public DmiFixture()
            : base("DMI", "127.0.0.33", "Standard", () =>
            {
                Program.Applet = new DMIApplet();
                Assert.True(Program.Applet.MainStart());
            }, "MESSAGE DMI CTRL")
        {
        }

        protected override void Stop() => Program.Applet.MainStop();
    }

    [CollectionDefinition("Dmi")]
    public class DmiCollection : ICollectionFixture<DmiFixture>
    {
    }
}
