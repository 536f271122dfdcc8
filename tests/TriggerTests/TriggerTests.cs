using System;
using System.Globalization;
using System.IO;
using Applets;
using Xunit;

namespace TriggerTests
{
    [Collection("Trigger")]
    public class TriggerTests
    {
        readonly TriggerFixture app;

        /// <summary>
        /// xUnit makes a new instance per test, so every test starts from these trigger settings
        /// and forward travel.
        /// </summary>
        public TriggerTests(TriggerFixture app)
        {
            this.app = app;
            TriggerApplet.CameraTrigger.Preset = 1000;  // 10 m steps
            TriggerApplet.CameraTrigger.Step = 0.01;
            // With NaN as the next station, the first reading fires at once and sets the next one.
            TriggerApplet.CameraTrigger.NextStation = double.NaN;
            Messages.MessageData.DmiDirection = 1;
        }

        double NextTriggerStation()
        {
            // The fourth word of a TRIGGER line is the station. It is parsed with the invariant
            // culture because it is sent with a dot.
            return double.Parse(app.Expect("TRIGGER ").Split(' ')[3], CultureInfo.InvariantCulture);
        }

        [Fact]
        public void ConnectsSubscribesAndLocksItsFormsWhileARunIsRecording()
        {
            Assert.StartsWith("IDENTITY Trigger 1 ", app.Greeting[0]);
            Assert.Contains("MESSAGE Trigger STATUS CTRL DMI SET", app.Greeting);
            Assert.Contains("HWND Trigger " + TriggerApplet.Display.Handle, app.Greeting);

            app.Writer.WriteLine("STATUS RECORDING 1.0 1");
            app.Writer.WriteLine("CTRL START 1.0 1");
            // Here a recording status shows as Status.Recording.
            TriggerFixture.WaitFor(() => Equipment.Status == Status.Recording && MainApplication.State == States.Started);
            TriggerApplet.Options.Show();
            Program.Applet.WalkingTheDog();
            Assert.False(TriggerApplet.Display.PopUpMenu.Enabled);
            Assert.False(TriggerApplet.Options.Visible);

            app.Writer.WriteLine("STATUS IDLE");
            TriggerFixture.WaitFor(() => Equipment.Status == Status.Idle);
            Program.Applet.WalkingTheDog();
            Assert.True(TriggerApplet.Display.PopUpMenu.Enabled);
        }

        [Fact]
        public void FiresAtEachStepOfTheDmiStationAndTheCameraReadsTheTrigger()
        {
            CameraTrigger t = TriggerApplet.CameraTrigger;
            app.Writer.WriteLine("STATUS RECORDING 2.0 1");
            app.Writer.WriteLine("DMI 2.000000 1");
            Assert.NotNull(app.Expect("TRIGGER SAVE 1 2.000000"));
            int fired = t.Triggers;
            // 2.004 is short of the step at 2.01, so only 2.0105 fires.
            app.Writer.WriteLine("DMI 2.004000 1");
            app.Writer.WriteLine("DMI 2.010500 1");
            string line = app.Expect("TRIGGER SAVE 1 2.010500");
            Assert.Equal(fired + 1, t.Triggers);
            // Jitter is the overshoot past the step times 1e6: 2.0105 - 2.010 = 0.0005 gives 500.
            Assert.Equal(500, t.Jitter.Default, 3);
            // The next station comes from the step grid, not from the firing station: 2.01 + 0.01
            // = 2.02, not 2.0205.
            Assert.Equal(2.02, t.NextStation, 9);

            // Parsing the sent line back checks that it has the form the camera reads.
            Messages.ParseMessage(line);
            Assert.Equal(TriggerType.SAVE, Messages.MessageData.Trigger.Type);
            Assert.Equal(1, Messages.MessageData.Trigger.Number);
            Assert.Equal(2.0105, Messages.MessageData.Trigger.Station.Default, 9);

            // Out of a recording the camera only shows its image.
            app.Writer.WriteLine("STATUS IDLE");
            app.Writer.WriteLine("DMI 2.020100 1");
            Assert.NotNull(app.Expect("TRIGGER Camera 1 2.020100"));
        }

        [Fact]
        public void StepsBackWhenBackingAndStartsAgainAfterAJump()
        {
            CameraTrigger t = TriggerApplet.CameraTrigger;
            // When backing, a trigger fires once the station falls below the next station.
            Messages.MessageData.DmiDirection = -1;
            int fired = t.Triggers;
            // 3.0 fires and sets 2.99. Neither 2.995 nor the jump to 3.5 reaches it, so only one
            // trigger fires.
            Program.Applet.Check(3.0);
            Program.Applet.Check(2.995);
            Program.Applet.Check(3.5);
            Assert.Equal(fired + 1, t.Triggers);
            Assert.Equal(2.99, t.NextStation, 9);
            Program.Applet.Check(2.9898);
            Assert.Equal(fired + 2, t.Triggers);
            // 2.9898 is 0.0002 past 2.99, which gives 200, and the next step is 2.98.
            Assert.Equal(200, t.Jitter.Default, 3);
            Assert.Equal(2.98, t.NextStation, 9);
            // The counter was set: the steps start again from there.
            Program.Applet.Check(2.5);
            Assert.Equal(fired + 3, t.Triggers);
            Assert.Equal(2.49, t.NextStation, 9);
        }

        [Fact]
        public void StationUnitsChosenAreThereAfterARestart()
        {
            var options = new TriggerOptions();
            options.Show();
            options.Button_miles.Checked = true;
            // Checking the miles button changes the units at once, before the form is closed.
            Assert.False(Unit.UseGlobalStationUnits);
            Assert.Equal(StationUnits.Mile, Unit.UserStationUnit);
            options.Close();

            // Closing and reopening the database shows the choice was saved, not just held in
            // memory.
            App.DataBase.Close();
            var db = new DataBaseApp { MDBName = App.DataBase.MDBName };
            Assert.True(db.Open());
            App.DataBase = db;
            // The static units are reset by hand, so the new form must load the choice from the
            // database.
            Unit.UseGlobalStationUnits = true;
            Unit.UserStationUnit = StationUnits.Meter;
            var again = new TriggerOptions();
            Assert.True(again.Button_miles.Checked);
            Assert.False(again.ButtonDefault.Checked);
            Assert.False(Unit.UseGlobalStationUnits);
            Assert.Equal(StationUnits.Mile, Unit.UserStationUnit);

            // Default follows the main application's unit again.
            again.Show();
            again.ButtonDefault.Checked = true;
            Assert.True(Unit.UseGlobalStationUnits);
            Assert.Equal(Unit.GlobalStationUnit, Unit.UserStationUnit);
            again.Close();
        }

        [Fact]
        public void TheEncoderBoxOnItsSerialPortDrivesTheTriggers()
        {
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Port 9 matches the COM9 the box is opened on.
            App.DataBase.SavePara("EncoderInterface", "ComPortLocal", 9);
            // Simulation is turned off so the applet uses the serial port. The finally block turns
            // it back on for the other tests.
            Command.SimulationMode = false;
            try
            {
                using (var box = new EncoderBox.Box("COM9", 72))
                {
                    new TriggerApplet();
                    TriggerApplet.Display.Show();
                    // Waits for the box to report source 3 and for a positive station before the
                    // counter is set.
                    TriggerFixture.WaitFor(() => box.Source == 3 && App.Devices.DmiDevice.Station.Default > 0);
                    App.EncoderInterface.SetCounter(5.0);
                    TriggerFixture.WaitFor(() => box.Station >= 5.0);
                    double a;
                    // Skips triggers from before the counter was set to 5.0.
                    while ((a = NextTriggerStation()) < 5.0) { }
                    double b = NextTriggerStation(), c = NextTriggerStation();
                    // Triggers must come 0.01 apart, with some slack for serial timing.
                    Assert.InRange(b - a, 0.009, 0.011);
                    Assert.InRange(c - b, 0.009, 0.011);
                }
            }
            finally
            {
                App.EncoderInterface.ClosePort();
                App.EncoderInterface = null;
                Command.SimulationMode = true;
                App.DataBase.SavePara("EncoderInterface", "ComPortLocal", -1);
                Environment.CurrentDirectory = folder;
            }
        }
    }
}
