using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Applets;
using Xunit;

namespace DmiTests
{
    [Collection("Dmi")]
    public class DmiTests
    {
        readonly DmiFixture app;

        public DmiTests(DmiFixture app)
        {
            this.app = app;
            // Runs before every test, undoing tests that switch simulation off.
            Command.SimulationMode = true;
            Messages.MessageData.DmiDirection = 1;
        }

        void Sensor(double km, DateTime at)
        {
            Messages.MessageData.Dmi.Default = km;
            Messages.MessageData.Dmi.DateTime = at;
            // Sets the reading and its time, then raises SENSOR as an arriving message would.
            Program.Applet.Messages_MessageReceived(MessageKeys.SENSOR);
        }

        double Velocity()
        {
            // Parsed with InvariantCulture to match the '.' decimal point of the message.
            return double.Parse(app.Expect("VELOCITY ").Split(' ')[1], CultureInfo.InvariantCulture);
        }

        [Fact]
        public void StartsAsThePrimaryDmiAppletAndAsksForItsMessages()
        {
            Assert.Equal(AppRole.DmiApplet, App.AppRole);
            Assert.Contains("MESSAGE DMI CTRL SET STATUS DMI VELOCITY EVENT", app.Greeting);
            Assert.Contains("HWND DMI " + DMIApplet.Display.Handle, app.Greeting);
            Assert.False(DMIApplet.DmiCalibration.Visible);
        }

        [Fact]
        public void VelocityFromTheDmiIsSmoothedWhileMovingAndJumpsAreDropped()
        {
            Program.Applet.ResetVelocityData(1.0);
            DateTime t0 = DateTime.Now;
            // Parked, a reading every 0.2 s is taken as it is: 2 m in 0.25 s is 28.8 km/h.
            Messages.MessageData.Park = Park.On;
            // Real time passes as well as the stamped time.
            Thread.Sleep(260);
            Sensor(1.002, t0.AddSeconds(0.25));
            Assert.Equal(28.8, Velocity(), 1);
            // Moving, a reading every second moves it by the relative change: 54 km/h gives 40.56.
            Messages.MessageData.Park = Park.Off;
            Thread.Sleep(1050);
            Sensor(1.017, t0.AddSeconds(1.25));
            Assert.Equal(40.56, Velocity(), 1);
            // 360 km/h is dropped; the next reading, 43.2 km/h, is near: it moves by a tenth at least.
            Thread.Sleep(1050);
            Sensor(1.117, t0.AddSeconds(2.25));
            Thread.Sleep(1050);
            Sensor(1.129, t0.AddSeconds(3.25));
            // 40.56 + (43.2 − 40.56) / 10 ≈ 40.82.
            Assert.Equal(40.82, Velocity(), 2);
            // A DMI line backing 15 m in about a second: the speed stays positive.
            Thread.Sleep(1050);
            // 1.129 → 1.114 km, direction −1.
            app.Writer.WriteLine("DMI 1.114000 -1");
            Assert.InRange(Velocity(), 40, 42);
        }

        [Fact]
        public void TheStationIsSetAndKeptOverAPause()
        {
            app.Writer.WriteLine("SET DMI STATION 1 2.500000 0.000000");
            DmiFixture.WaitFor(() => App.Devices.DmiDevice.Station.Default == 2.5);
            app.Writer.WriteLine("SET DMI PAUSE 1");
            DmiFixture.WaitFor(() => DMIApplet.SavedStation == 2.5);
            app.Writer.WriteLine("SET DMI STATION 1 3.000000 0.000000");
            DmiFixture.WaitFor(() => App.Devices.DmiDevice.Station.Default == 3.0);
            app.Writer.WriteLine("SET DMI PAUSE 0");
            // Resuming sends back the station saved at the pause, not the 3.0 set while paused.
            Assert.Equal("SET DMI STATION 1 2.500000 NaN", app.Expect("SET DMI STATION"));
            DmiFixture.WaitFor(() => App.Devices.DmiDevice.Station.Default == 2.5);

            // Out of simulation and without the encoder, the DMI of the messages is kept and put back.
            Command.SimulationMode = false;
            app.Writer.WriteLine("DMI 7.000000 1");
            app.Writer.WriteLine("SET DMI PAUSE 1");
            DmiFixture.WaitFor(() => DMIApplet.SavedStation == 7.0);
            app.Writer.WriteLine("DMI 7.300000 1");
            app.Writer.WriteLine("SET DMI PAUSE 0");
            Assert.Equal("SET DMI STATION 1 7.000000 NaN", app.Expect("SET DMI STATION"));
            DmiFixture.WaitFor(() => Messages.MessageData.Dmi.Default == 7.0);
            // The device station keeps the 2.5 from the first part.
            Assert.Equal(2.5, App.Devices.DmiDevice.Station.Default);
        }

        [Fact]
        public void TheEncoderBoxTakesTheStationAndIsPausedAndResumed()
        {
            string folder = Environment.CurrentDirectory;
            // Runs in a fresh temporary folder. The old folder is restored in finally.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            EncoderParameters.ComPortLocal = Equipment.ComPort = 9;
            App.EncoderInterface = new EncoderInterface();
            try
            {
                using (var box = new EncoderBox.Box("COM9", 36))
                {
                    Assert.True(App.EncoderInterface.OpenPort());
                    app.Writer.WriteLine("SET DMI STATION 1 2.500000 0.000000");
                    Assert.Equal("SET DMI STATION 1 2.500000 NaN", app.Expect("SET DMI STATION"));
                    DmiFixture.WaitFor(() => box.Station >= 2.5 && App.Devices.DmiDevice.Station.Default >= 2.5);
                    app.Writer.WriteLine("SET DMI PAUSE 1");
                    DmiFixture.WaitFor(() => box.Paused);
                    double saved = DMIApplet.SavedStation;
                    Assert.InRange(saved, 2.5, 2.51);
                    // Resuming is expected to set the box's Source back to 3.
                    box.Source = 0;
                    app.Writer.WriteLine("SET DMI PAUSE 0");
                    Assert.Equal("SET DMI STATION 1 " + saved.ToString("0.000000", CultureInfo.InvariantCulture) + " NaN", app.Expect("SET DMI STATION"));
                    DmiFixture.WaitFor(() => !box.Paused && box.Source == 3);
                    Assert.InRange(box.Station, saved, saved + 0.001);
                }
            }
            finally
            {
                App.EncoderInterface.ClosePort();
                App.EncoderInterface = null;
                EncoderParameters.ComPortLocal = Equipment.ComPort = -1;
                Environment.CurrentDirectory = folder;
            }
        }

        [Fact]
        public void APhotoCellRunOverAKnownLengthCalibratesWithinTheLimitsOfTheSystem()
        {
            DmiCalibration cal = DMIApplet.DmiCalibration;
            // 10,000,000 × 1.010 km measured / 1 km = 10,100,000.
            App.Devices.DmiDevice.Calibration = 10000000;
            cal.ArmStart();
            Assert.EndsWith(" PHOTO", app.Expect("MESSAGE DMI"));
            app.Writer.WriteLine("DMI 10.000000 1");
            app.Writer.WriteLine("PHOTO ON");
            DmiFixture.WaitFor(() => cal.BaseDmi == 10.0);
            // The start count is the photo count at the first cell.
            Assert.Equal(Messages.MessageData.PhotoOnCount, cal.StartCount);
            cal.ArmStop();
            app.Writer.WriteLine("DMI 11.010000 1");
            app.Writer.WriteLine("PHOTO ON");
            DmiFixture.WaitFor(() => cal.NewCalibration != 0);
            Assert.Equal(cal.StartCount + 1, cal.StopCount);
            // 1.010 km measured over 1 km
            Assert.Equal(10100000, cal.NewCalibration);
            cal.Apply();
            // Apply sends the calibration as a fourth field and stores it in the database.
            Assert.Equal("SET DMI STATION 1 11.010000 NaN 10100000", app.Expect("SET DMI STATION"));
            Assert.Equal(10100000, App.DataBase.LoadInt("Dmi", "Calibration", 0));

            // An Ablecore's limits are far below: the run is not applied.
            Program.Applet.SetCalibrationLimits(SystemType.Ablecore);
            cal.ArmStart();
            app.Writer.WriteLine("DMI 20.000000 1");
            app.Writer.WriteLine("PHOTO ON");
            DmiFixture.WaitFor(() => cal.BaseDmi == 20.0);
            cal.ArmStop();
            app.Writer.WriteLine("DMI 20.500000 1");
            app.Writer.WriteLine("PHOTO ON");
            DmiFixture.WaitFor(() => cal.NewCalibration != 0);
            Assert.False(cal.InLimits());
            cal.Apply();
            Assert.Equal(10100000, App.Devices.DmiDevice.Calibration);
            Program.Applet.SetCalibrationLimits(SystemType.Standard);
        }

        [Fact]
        public void ASystemChangeReloadsTheDmiAndSendsItsCalibrationWithinTheLimitsOfTheSystem()
        {
            App.Devices.DmiDevice.Calibration = 8000000;
            // Saved, so reloading for Standard brings 8,000,000 back. Ablecore sends 60,000
            // instead.
            App.Devices.DmiDevice.SaveDevice();
            app.Writer.WriteLine("SET SYSTEM Ablecore");
            Assert.EndsWith(" NaN 60000", app.Expect("SET DMI STATION"));
            Assert.Equal("Ablecore", Equipment.SerialNumber);
            app.Writer.WriteLine("SET SYSTEM Standard");
            Assert.EndsWith(" NaN 8000000", app.Expect("SET DMI STATION"));
            // A system message that changes nothing still sends the calibration.
            app.Writer.WriteLine("SET SYSTEM Standard");
            Assert.EndsWith(" NaN 8000000", app.Expect("SET DMI STATION"));
        }

        [Fact]
        public void ARunStartsAtTheStartStationGiven()
        {
            // The start station is in km, followed by the direction.
            app.Writer.WriteLine("CTRL START 5.000000 1");
            DmiFixture.WaitFor(() => App.Devices.DmiDevice.Station.Default == 5.0 && MainApplication.State == States.Run);
            // No station given: the station stays.
            app.Writer.WriteLine("CTRL START");
            app.Writer.WriteLine("CTRL STOP");
            DmiFixture.WaitFor(() => MainApplication.State == States.Stopped);
            Assert.Equal(5.0, App.Devices.DmiDevice.Station.Default);
            // Out of simulation and without the encoder, the DMI of the messages takes it.
            Command.SimulationMode = false;
            app.Writer.WriteLine("CTRL START 6.000000 1");
            DmiFixture.WaitFor(() => Messages.MessageData.Dmi.Default == 6.0);
            Assert.Equal(5.0, App.Devices.DmiDevice.Station.Default);
        }
    }
}
