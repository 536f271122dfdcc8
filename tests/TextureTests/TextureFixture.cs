using Applets;
using TestShared;
using Xunit;

namespace TextureTests
{
    /// <summary> The Texture program under a stand-in Control on 127.0.0.24 </summary>
    public class TextureFixture : AppletFixture
    {
        public TextureFixture()
            : base("Texture", "127.0.0.24", "5051-123", () =>
            {
                Program.Applet = new TextureApplet();
                Program.Applet.MainStart();
            }, "MESSAGE Texture STATUS")
        {
        }
    }

    /// <summary>
    /// Every test class in the Texture collection shares this one fixture, and so one running
    /// applet.
    /// </summary>
    [CollectionDefinition("Texture")]
    public class TextureCollection : ICollectionFixture<TextureFixture>
    {
    }
}
