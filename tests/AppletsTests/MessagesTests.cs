using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Applets;
using Xunit;

namespace AppletsTests
{
    [Collection("App")]
    public class MessagesTests
    {
        readonly AppFixture app;

        public MessagesTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Polls up to 100 × 50 ms = 5 s. It returns without failing on timeout, so the asserts
        /// that follow report what went wrong.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
        }

        [Fact]
        public void AppletAnnouncesItselfAndTakesInControlsLines()
        {
            Assert.True(app.Started);
            Assert.NotNull(app.Peer);
            Assert.True(Command.SimulationMode);
            Assert.Equal(SystemType.Rsp, Equipment.SystemType);
            Assert.Equal(Encoding.UTF8, App.MessageEncoding);
            Assert.StartsWith("IDENTITY Texture 1 ", app.Reader.ReadLine());
            // Compared after Trim, so whitespace after the name does not matter.
            Assert.Equal("MESSAGE Texture", app.Reader.ReadLine().Trim());

            // The applet sets its wishes and window after the connection stands.
            Messages.Requested = "STATUS DMI SET GPS";
            Messages.DisplayWindowHandle = (IntPtr)4242;
            Assert.StartsWith("IDENTITY Texture 1 ", app.Reader.ReadLine());
            Assert.Equal("MESSAGE Texture STATUS DMI SET GPS", app.Reader.ReadLine());
            Assert.Equal("HWND Texture 4242", app.Reader.ReadLine());

            var keys = new List<MessageKeys>();
            var statuses = new List<Status>();
            // The lists are locked because the events may be raised on a thread other than the
            // test thread.
            Messages.MessageReceivedEventHandler onMessage = k => { lock (keys) keys.Add(k); };
            Messages.StatusChangedEventHandler onStatus = s => { lock (statuses) statuses.Add(s); };
            Messages.MessageReceivedEvent += onMessage;
            Messages.StatusChangedEvent += onStatus;
            try
            {
                app.Writer.WriteLine("SET UNITS US stationfeet degrees");
                app.Writer.WriteLine("DMI 1.234567");
                app.Writer.WriteLine("GPS 120000 59.5 10.25 46.4 2 11 1.234567 0.8 6 120");
                app.Writer.WriteLine("STATUS RECORDING 1.2 -1");
                // Only the STATUS line is waited for, since it is written last. The keys below
                // show that the earlier lines were handled before it.
                WaitFor(() => statuses.Count > 0);
                Assert.False(Unit.UserMetric);
                Assert.Equal(StationUnits.StationFeet, Unit.UserStationUnit);
            }
            finally
            {
                Messages.MessageReceivedEvent -= onMessage;
                Messages.StatusChangedEvent -= onStatus;
                // Units are static and shared across the collection, so they are put back to
                // metric and kilometers even if an assert fails.
                Unit.GlobalMetric = Unit.UserMetric = true;
                Unit.GlobalStationUnit = Unit.UserStationUnit = StationUnits.kilometers;
            }
            // The GPS line with its extra fields raises SENSOR before GPS.
            Assert.Equal(new[] { MessageKeys.SetUnits, MessageKeys.DMI, MessageKeys.SENSOR, MessageKeys.GPS }, keys.ToArray());
            Assert.Equal(new[] { Status.Recording }, statuses.ToArray());
            Assert.Equal(1.234567, Messages.MessageData.Dmi.Default);
            Assert.True(Messages.MessageData.Dmi.Live);
            Assert.Equal(59.5, Messages.GpsData.Latitude);
            Assert.Equal(46.4, Messages.GpsData.Altitude.Default);
            Assert.Equal(GpsStatus.DifferentialNavigation, Messages.GpsData.Status);
            Assert.Equal(1.2, Messages.MessageData.StatusStartStation.Default);
            Assert.Equal(-1, Messages.MessageData.StatusStartDirection);
        }

        [Fact]
        public void ControlLinesChangeTheStateAndTheDmiSettings()
        {
            var states = new List<States>();
            // No lock is taken here, since ParseMessage runs on the test thread.
            Messages.StateChangedEventHandler onState = s => states.Add(s);
            Messages.StateChangedEvent += onState;
            try
            {
                Messages.ParseMessage("CTRL START 2.5 -1");
                Messages.ParseMessage("CTRL PLANNING");
                // An unknown state name raises no event, which is why only two states are
                // expected.
                Messages.ParseMessage("CTRL NOSUCHSTATE");
            }
            finally
            {
                Messages.StateChangedEvent -= onState;
            }
            Assert.Equal(new[] { States.Run, States.Planning }, states.ToArray());
            Assert.Equal(2.5, Messages.MessageData.CtrlStartStation.Default);
            Assert.Equal(-1, Messages.MessageData.CtrlStartDirection);

            // The calibration is reset and the flag cleared, so that the change made by the SET
            // line can be seen.
            App.Devices.DmiDevice.Calibration = 10000000;
            App.Devices.DmiDevice.CalibrationChanged = false;
            Messages.ParseMessage("SET DMI STATION 1 3.25 NaN 12345678");
            Assert.Equal(3.25, App.Devices.DmiDevice.SetStation);
            Assert.Equal(12345678, App.Devices.DmiDevice.Calibration);
            Assert.True(App.Devices.DmiDevice.CalibrationChanged);
            // A plain DMI reading carries no station to set.
            Messages.ParseMessage("DMI 3.3");
            Assert.True(double.IsNaN(App.Devices.DmiDevice.SetStation));

            Messages.ParseMessage("SET SYSTEM 8082-007 CP15");
            Assert.True(Messages.MessageData.SystemChange);
            Assert.Equal(SystemType.Fwd, Messages.MessageData.SystemType);
            Assert.Equal("8082-007", Messages.MessageData.EquipmentDataBaseName);
        }

        [Fact]
        public void KeyEventsTemperaturesAndStatusesAreKeptAsTheirLinesName()
        {
            Messages.ParseMessage("EVENT KEYCODE 7");
            Messages.ParseMessage("TEMPERATURE PAVEMENT 31");
            Messages.ParseMessage("TEMPERATURE ASPHALT 42");
            Messages.ParseMessage("STATUS RUNNING");
            Messages.ParseMessage("STATUS IDLE");
            Assert.Equal("7", Messages.MessageData.KeyEvent.Text);
            Assert.Equal(31, App.Devices.PavementTemperatureDevice.Temperature.Default);
            Assert.Equal(42, Messages.MessageData.TemperatureAsphalt.Default);
            Assert.Equal("Running", Messages.StatusName(Status.Recording));
            Assert.Equal("Idle", Messages.StatusName(Status.Idle));
        }
    }
}
