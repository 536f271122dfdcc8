using Applets;
using TestShared;
using Xunit;

namespace TriggerTests
{
    /// <summary> The Trigger program under a stand-in Control on 127.0.0.23 </summary>
    public class TriggerFixture : AppletFixture
    {
        public TriggerFixture()
            : base("Trigger", "127.0.0.23", "5051-123", () => Program.Applet = new TriggerApplet(), "MESSAGE Trigger STATUS")
        {
        }
    }

    [CollectionDefinition("Trigger")]
    public class TriggerCollection : ICollectionFixture<TriggerFixture>
    {
    }
}
