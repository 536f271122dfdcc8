/*
 * Runs the simulated FWD applet through its fixture and checks what it reports. Jobs sent as "FWD
 * n ..." lines must end in DRIVE lines and output changes. Faults forced by reflection into the
 * master's sensors or drive must end in DRIVE ERROR with the expected number. Panel controls and
 * scripts must update count files, recorded samples and a state trace. All tests share one running
 * program and each starts from the state the one before it left, so the letter prefixes set their
 * order under the named orderer. Each check reads fwd.Mark before acting and passes it to WaitFor.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Applets;
using Xunit;

namespace FwdTests
{
    [Collection("Fwd")]
    [TestCaseOrderer("FwdTests.ByName", "FwdTests")]
    public class FwdCtrlTests
    {
        /// <summary>
        /// The fixture holds the running program and is shared by the whole "Fwd" collection.
        /// </summary>
        readonly FwdFixture fwd;

        public FwdCtrlTests(FwdFixture fwd)
        {
            this.fwd = fwd;
        }

        [Fact]
        public void A_HostJobsRunToTheirEndReportingDriveStateAndOutputs()
        {
            int mark = fwd.Mark;
            fwd.Send("FWD 1 HOMING");
            // Homing for job 1 must report DRIVE HOMING, set the mass to 350 and end in DRIVE IDLE
            // 1, leaving the weight in the transport position.
            Assert.NotNull(fwd.WaitFor("DRIVE HOMING 1 ", mark, 5));
            Assert.NotNull(fwd.WaitFor("SET MASS 350", mark, 10));
            Assert.NotNull(fwd.WaitFor("DRIVE IDLE 1 ", mark, 10));
            Assert.Equal(FwdState.TransportPosition, FwdFast.State);
            Assert.Equal(FwdState.Homing, FwdFast.LastOperation);

            mark = fwd.Mark;
            fwd.Send("FWD 2 LOWERPLATE 350");
            Assert.NotNull(fwd.WaitFor("DRIVE IDLE 2 350 ", mark, 20));
            // These lines are checked with no wait, so they must already have come in before the
            // job's IDLE line arrived.
            foreach (string line in new[] { "DRIVE LOCKWEIGHT 2 ", "OUTPUT WEIGHT LOCK", "DRIVE UNLOCKPLATE 2 ", "OUTPUT BASE UNLOCK", "OUTPUT WEIGHT UNLOCK", "DRIVE READYFORDROP " })
                Assert.NotNull(fwd.WaitFor(line, mark, 0));
            Assert.Null(fwd.WaitFor("DRIVE ERROR", mark, 0));
            Assert.Equal(FwdState.ReadyForDrop, FwdFast.State);
            // After lowering, the plate must no longer read as high.
            Assert.False(FwdFast.Sensors.IsPlateHigh());
        }

        [Fact]
        public void A_TriggerStillOnAbove20mmAfter300msSendsDriveError()
        {
            // The weight waits at 350 mm, where the trigger is held on. The error moves it down
            // to 0, and MOVEHOME makes it ready again.
            FieldInfo sensors = typeof(Master).GetField("sensors", BindingFlags.NonPublic | BindingFlags.Instance);
            int mark = fwd.Mark;
            // OnDisplay runs the lambda through the fixture and returns its result.
            fwd.OnDisplay(() =>
            {
                ISensors s = fwd.Panel.Master.GetSensors();
                // Puts in a fixed reading built from the current one. Both weight-lock values are
                // negated and the sixth argument is set true, so the readings stop following the
                // simulation.
                sensors.SetValue(fwd.Panel.Master, new FwdFastSensors(s.IsWeightHigh(), !s.IsWeightLocked1(), !s.IsWeightLocked2(), s.IsPlateHigh(), s.IsLowerLocksRetracted(), true, s.IsParked()));
                return 0;
            });
            // The last argument gives the text the error line must end with, here the expected
            // error number.
            Assert.NotNull(fwd.WaitFor("DRIVE ERROR ", mark, 5, " " + (int)FwdErrorNumber.err_sp5230_unexpTrig));
            Assert.NotNull(fwd.WaitFor("DRIVE IDLE ", fwd.Mark, 10));
            Assert.Equal(FwdState.Error, FwdFast.State);
            // Puts the simulator back as the sensor source; with the fixed reading left in place,
            // MOVEHOME would still see the forced values.
            fwd.OnDisplay(() => { sensors.SetValue(fwd.Panel.Master, fwd.Panel.Master.GetFwdSimulator()); return 0; });
            mark = fwd.Mark;
            fwd.Send("FWD 3 MOVEHOME");
            Assert.NotNull(fwd.WaitFor("DRIVE IDLE 3 ", mark, 10));
        }

        [Fact]
        public void B_JobEndingWithAnEndSensorOutOfPlaceSendsDriveError()
        {
            // The plate is down, so a raise that ends here has failed.
            int mark = fwd.Mark;
            bool succeeded = fwd.OnDisplay(() =>
            {
                // Sets job 3 by hand as a RaisePlate job, so TerminateOperation checks the end
                // sensors against a raise. Test A left the plate down, so it fails with
                // PlateNotHigh. Error is then cleared so the next test does not start in error.
                FwdFast.Operation = FwdState.RaisePlate;
                FwdDevice.JobInProgress = 3;
                bool result = Program.Applet.TerminateOperation();
                FwdFast.Error = FwdErrorNumber.None;
                return result;
            });
            Assert.False(succeeded);
            Assert.NotNull(fwd.WaitFor("DRIVE ERROR 3 " + (int)FwdErrorNumber.PlateNotHigh, mark, 5));
            // The operation goes back to Idle even though the job failed.
            Assert.Equal(FwdState.Idle, FwdFast.Operation);
        }

        [Fact]
        public void C_MultiDropFromThePanelCountsIntoTheCountFiles()
        {
            // The daily file sits next to the count file and is named after today's date.
            string daily = Path.Combine(Path.GetDirectoryName(FwdFixture.CountFile), DateTime.Now.ToString("yyyy-MM-dd") + "-sim-count.txt");
            int mark = fwd.Mark;
            fwd.OnDisplay(() =>
            {
                // Two drops on top of the 41 the count file held make 43 in both files and on the
                // label.
                fwd.Panel.Controls["multiDropTextBox"].Text = "2";
                ((Button)fwd.Panel.Controls["multiDropButton"]).PerformClick();
                return 0;
            });
            // the daily file is written after the count file
            for (int i = 0; i < 300 && !(File.Exists(daily) && File.ReadAllText(daily) == "43"); i++)
                System.Threading.Thread.Sleep(50);
            // The count went on from the 41 the file held at the start.
            Assert.Equal("43", File.ReadAllText(FwdFixture.CountFile));
            Assert.Equal("43", File.ReadAllText(daily));
            Assert.NotNull(fwd.WaitFor("DRIVE DROP ", mark, 0));
            Assert.NotNull(fwd.WaitFor("DRIVE IDLE ", fwd.Mark, 10));
            Assert.Equal("43", fwd.OnDisplay(() => fwd.Panel.Controls["dropCountLabel"].Text));
            // The last drop fell freely from p0 under Earth's gravity, so it hit at -sqrt(2 g p0).
            Func<string, double> drop = f => (double)typeof(NorlavikDriveSimulator).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fwd.Panel.Master.GetDrive());
            Assert.Equal(-Math.Sqrt(2 * 9.81 * drop("p0")), drop("v1"), 6);
        }

        [Fact]
        public void D_PanelScriptRecordsTheSamplesAndTheStateTrace()
        {
            // Deletes the files left by earlier runs, so Single and File.Exists below find only
            // this run's output in the working directory.
            foreach (string f in Directory.GetFiles(".", "acq-*-master.csv").Concat(new[] { "state_trace.dot" }))
                File.Delete(f);
            fwd.OnDisplay(() =>
            {
                // The script starts recording, drops from 350 and stops recording. The state trace
                // is written when recording stops, and the test polls for up to 15 s for it.
                fwd.Panel.Controls["textBox1"].Text = "!record\r\nDROP 350\r\n!stoprecording\r\n";
                ((Button)fwd.Panel.Controls["runButton"]).PerformClick();
                return 0;
            });
            for (int i = 0; i < 300 && !File.Exists("state_trace.dot"); i++)
                System.Threading.Thread.Sleep(50);
            string[] dot = File.ReadAllLines("state_trace.dot");
            string csv = Directory.GetFiles(".", "acq-*-master.csv").Single();
            string[] samples = File.ReadAllLines(csv);
            File.Delete(csv);
            File.Delete("state_trace.dot");
            // The fourth line of the trace must be the ReadyForDrop->Drop transition. The samples
            // are separated by semicolons, under a header that starts "Time; Position;".
            Assert.Contains("ReadyForDrop->Drop", dot[3]);
            Assert.Contains(dot, l => l.StartsWith("Drop->Dropping"));
            Assert.StartsWith("Time; Position;", samples[0]);
            Assert.Contains(samples, l => l.Contains("; Drop; Dropping;"));
        }

        [Fact]
        public void E_TooHotDriveCoolsDownWhenCommandedFromThePanel()
        {
            // Waits for an IDLE line, so the test starts with no job running.
            Assert.NotNull(fwd.WaitFor("DRIVE IDLE ", fwd.Mark, 10));
            fwd.OnDisplay(() =>
            {
                Master master = fwd.Panel.Master;
                // With the delay set to 0, the drive does not stay too hot for any time before
                // cooling is allowed.
                master.Constants.TimeTooHotActiveBeforeCooling = 0;
                // 300 of simulated heat: i2t 300 and 70° in the drive
                typeof(NorlavikDriveSimulator).GetField("tempInc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(master.GetDrive(), 300.0);
                return 0;
            });
            // Once the drive is too hot, each IDLE line ends with the DHOT and MHOT flags.
            Assert.NotNull(fwd.WaitFor("DRIVE IDLE ", fwd.Mark, 5, " DHOT MHOT"));
            int mark = fwd.Mark;
            // Choosing CoolDown in the list starts cooling. The COOLING line still carries both
            // flags, and the drive's power is off while it cools.
            fwd.OnDisplay(() => ((ListBox)fwd.Panel.Controls["listBox1"]).SelectedItem = "CoolDown");
            string cooling = fwd.WaitFor("DRIVE COOLING ", mark, 5);
            Assert.NotNull(cooling);
            Assert.EndsWith(" DHOT MHOT", cooling);
            Assert.Equal(FwdState.Cooling, FwdFast.State);
            Assert.False(fwd.OnDisplay(() => fwd.Panel.Master.GetDrive().GetNorlavikDriveInfo().IsPowerOn));
        }

        [Fact]
        public void F_DriveErrorCodeBecomesItsFwdError()
        {
            int mark = fwd.Mark;
            fwd.OnDisplay(() =>
            {
                FieldInfo drive = typeof(Master).GetField("drive", BindingFlags.NonPublic | BindingFlags.Instance);
                // Wraps the current drive so that it reports drive error code 7, which must map to
                // the tracking error number.
                drive.SetValue(fwd.Panel.Master, new FaultyDrive((INorlavikDrive)drive.GetValue(fwd.Panel.Master), 7));
                return 0;
            });
            Assert.NotNull(fwd.WaitFor("DRIVE ERROR ", mark, 5, " " + (int)FwdErrorNumber.err_cr285_trackingError));
            Assert.Equal(FwdState.Error, FwdFast.State);
        }

        /// <summary>The simulated drive reporting a drive error code</summary>
        class FaultyDrive : INorlavikDrive
        {
            /// <summary>
            /// The wrapped drive; every member passes its call straight to it.
            /// </summary>
            readonly INorlavikDrive d;
            readonly int errorCode;
            public FaultyDrive(INorlavikDrive d, int errorCode) { this.d = d; this.errorCode = errorCode; }
            /// <summary>
            /// The only member that changes anything: it sets ErrorCode on the info it returns, so
            /// the master reads a drive error while the simulation runs on as before.
            /// </summary>
            public NorlavikDriveInfo GetNorlavikDriveInfo() { var i = d.GetNorlavikDriveInfo(); i.ErrorCode = errorCode; return i; }
            public bool Connect(string ipAddress) { return d.Connect(ipAddress); }
            public void Close() { d.Close(); }
            public void Poll() { d.Poll(); }
            public void DoHoming() { d.DoHoming(); }
            public void PowerOn() { d.PowerOn(); }
            public void PowerOff() { d.PowerOff(); }
            public void MoveTo(double pos) { d.MoveTo(pos); }
            public void DoDrop() { d.DoDrop(); }
            public void DoDropAndGoToNextDropHeight(int h) { d.DoDropAndGoToNextDropHeight(h); }
            public void SetNewDropHeight(int h) { d.SetNewDropHeight(h); }
            public void SetNewForceVariables(int h) { d.SetNewForceVariables(h); }
            public void SetWeightsMass() { d.SetWeightsMass(); }
            public int GetWeightsMass() { return d.GetWeightsMass(); }
            public double GetPosition() { return d.GetPosition(); }
            public double GetPositionInTurns() { return d.GetPositionInTurns(); }
            public double GetVelocity() { return d.GetVelocity(); }
            public void SetVelocity(double v) { d.SetVelocity(v); }
            public void SetAcceleration(double a) { d.SetAcceleration(a); }
            public bool IsBusy() { return d.IsBusy(); }
            public bool IsConnected() { return d.IsConnected(); }
            public void SetHomingOffset() { d.SetHomingOffset(); }
            public void SetZero() { d.SetZero(); }
            public void QuickStop() { d.QuickStop(); }
            public void StartTrace() { d.StartTrace(); }
            public void StopTrace(string id) { d.StopTrace(id); }
            public bool HandleDsaException(DriveException ex, string context) { return d.HandleDsaException(ex, context); }
            public void ResetError() { d.ResetError(); }
        }
    }
}
