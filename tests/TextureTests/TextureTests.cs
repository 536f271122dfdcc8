using Applets;
using Xunit;

namespace TextureTests
{
    [Collection("Texture")]
    public class TextureTests
    {
        readonly TextureFixture app;

        public TextureTests(TextureFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void ConnectsSubscribesAndLocksItsFormsWhileARunIsRecording()
        {
            Assert.StartsWith("IDENTITY Texture 1 ", app.Greeting[0]);
            Assert.Contains("MESSAGE Texture STATUS CTRL DMI SET RSPDATA", app.Greeting);
            Assert.Contains("HWND Texture " + TextureApplet.Display.Handle, app.Greeting);

            app.Writer.WriteLine("STATUS RECORDING 1.0 1");
            app.Writer.WriteLine("CTRL START 1.0 1");
            // For this applet, a recording status shows as Status.Running.
            TextureFixture.WaitFor(() => Equipment.Status == Status.Running && MainApplication.State == States.Started);
            TextureApplet.Setup.Show();
            // The form checks only hold after a WalkingTheDog pass.
            Program.Applet.WalkingTheDog();
            Assert.False(TextureApplet.Display.PopUpMenu.Enabled);
            // Setup was shown just before, and the recording run has to hide it.
            Assert.False(TextureApplet.Setup.Visible);

            app.Writer.WriteLine("STATUS IDLE");
            app.Writer.WriteLine("CTRL IDLE");
            TextureFixture.WaitFor(() => Equipment.Status == Status.Idle && MainApplication.State == States.Idle);
            Program.Applet.WalkingTheDog();
            Assert.True(TextureApplet.Display.PopUpMenu.Enabled);

            // An aborted run leaves the status where it was.
            app.Writer.WriteLine("STATUS ABORTED");
            app.Writer.WriteLine("CTRL PREPARE");
            TextureFixture.WaitFor(() => MainApplication.State == States.Prepared);
            Assert.Equal(Status.Idle, Equipment.Status);
        }

        [Fact]
        public void SetupAndOptionsReloadTheirItemsOnceTheClientIsConnected()
        {
            // A second applet is started next to the fixture's one, so this test reads its own
            // items.
            var applet = new TextureApplet();
            applet.MainStart();
            Assert.True(TextureApplet.Setup.checkBoxRight.Checked);
            // The stored values change after start, so the checks below show they were reloaded
            // once the client connected, not at construction.
            App.DataBase.SavePara("TextureSetup", "checkBoxRight", false);
            App.DataBase.SavePara("TextureOptions", "comboBoxStationUnit", "miles");
            TextureFixture.WaitFor(() => Messages.Client.Connected);
            applet.WalkingTheDog();
            Assert.False(TextureApplet.Setup.checkBoxRight.Checked);
            Assert.Equal("miles", TextureApplet.Options.comboBoxStationUnit.Text);
            Assert.False(Unit.UseGlobalStationUnits);
            Assert.Equal(StationUnits.miles, Unit.UserStationUnit);

            // Only once.
            App.DataBase.SavePara("TextureSetup", "checkBoxRight", true);
            // A second pass does not reload, so the value saved as true is not picked up.
            applet.WalkingTheDog();
            Assert.False(TextureApplet.Setup.checkBoxRight.Checked);
            // Puts the station unit back to Default for the other tests.
            App.DataBase.SavePara("TextureOptions", "comboBoxStationUnit", "Default");
        }
    }
}
