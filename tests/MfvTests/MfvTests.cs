using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrsClientLib;
using DrsMainLib;
using MfvMain;
using MfvMain.Controls;
using Microsoft.CSharp;
using Xunit;

namespace MfvTests
{
    /// <summary> MfvWin as it runs alone: its window, with Mfv the hub of its applets on 15959 </summary>
    public class MfvTests : IDisposable
    {
        /// <summary>
        /// Start deletes this file, so a first start writes the defaults.
        /// </summary>
        static readonly string ConfigFile = SyvoVio.Util.LocalPath(@"c:\Evredor\MFV\mfv_record.xml");
        MfvForm form;

        /// <summary> An applet on the hub: names itself, subscribes, reads the units first </summary>
        class Applet
        {
            TcpClient client = new TcpClient();
            StreamReader reader;

            public Applet(string name, string groups)
            {
                client.Connect(IPAddress.Loopback, 15959);
                // Reads fail after 10 s instead of hanging the test.
                client.ReceiveTimeout = 10000;
                reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                Send("IDENTITY " + name + " 1.0 5041-999 UTF8", "MESSAGE " + name + " " + groups);
                // The hub sends the units as its first two lines to each applet that joins.
                Assert.Equal("SET UNITS SI stationmeters degrees", reader.ReadLine());
                Assert.Equal("FILE UNITS SI stationmeters", reader.ReadLine());
            }

            public void Send(params string[] lines)
            {
                var bytes = Encoding.UTF8.GetBytes(string.Join("\r\n", lines) + "\r\n");
                client.GetStream().Write(bytes, 0, bytes.Length);
            }

            public void WaitFor(string line)
            {
                // Skips every line up to the one asked for.
                while (reader.ReadLine() != line) { }
            }
        }

        static void WaitFor(Func<bool> done)
        {
            // Up to 200 polls of 50 ms, 10 s in all.
            for (int i = 0; i < 200 && !done(); i++)
                Thread.Sleep(50);
            Assert.True(done());
        }

        static string LastLine(string filename)
        {
            try
            {
                // The recording may hold the file open; a read that fails counts as no line yet.
                return File.ReadAllLines(filename).LastOrDefault() ?? "";
            }
            catch (IOException)
            {
                return "";
            }
        }

        MfvForm Start(bool firstStart = true)
        {
            if (firstStart && File.Exists(ConfigFile))
                File.Delete(ConfigFile);
            form = new MfvForm(new string[0]);
            return form;
        }

        void Click(string handler)
        {
            // The handlers are private, so they are found by name; a renamed handler makes this
            // throw.
            typeof(MfvForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static SetupControlItem Item(SetupControl setupControl, string name)
        {
            // The items sit in the control's first child; Single fails on a missing or repeated
            // name.
            return setupControl.Controls[0].Controls.OfType<SetupControlItem>().Single(p => p.ConfigName == name);
        }

        public void Dispose()
        {
            // A test that never started the form leaves nothing to stop.
            if (form == null) return;
            form.Mfv.RequestStop();
            WaitFor(() => form.Mfv.IsStopped());
            form.Dispose();
        }

        [Fact]
        public void FirstStartWritesTheDefaultsAndConnectStartsTheChosenApplets()
        {
            // an applet beside the program that writes the arguments it was started with
            var output = AppletsStarter.GetPathTo("trigger-args.txt");
            File.Delete(output);
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = AppletsStarter.GetPathTo("Trigger.exe") },
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(@\"" + output + "\", string.Join(\" \", a)); } }");
            Assert.Empty(result.Errors);

            Start();
            Assert.True(form.Mfv.FirstRun);
            var xml = File.ReadAllText(ConfigFile);
            Assert.Contains("<SerialNumber>5041-999</SerialNumber>", xml);
            Assert.Contains("<Language>English</Language>", xml);
            Assert.Contains("<Applets />", xml);

            var setupControl = (SetupControl)typeof(MfvForm).GetField("setupControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Item(setupControl, "Trigger.exe").Enable(true);
            Click("controlPanel1_ConnectClick");
            Assert.True(form.Mfv.Connected);
            WaitFor(() => File.Exists(output) && File.ReadAllText(output) != "");
            // The serial number from the config written on first start comes first, then the
            // switches.
            Assert.Equal("5041-999 /8 /N:1 /UA /L:English", File.ReadAllText(output));

            // the choice is kept for the next start
            Dispose();
            Start(false);
            Assert.False(form.Mfv.FirstRun);
            Assert.Equal(1, form.Mfv.RecordConfig.FindAppletConfig("Trigger.exe").Enabled);
        }

        [Fact]
        public void RecordingWritesHeaderKeysRemarksGpsAndTheStopLine()
        {
            Start();
            var mfv = form.Mfv;
            var folder = SyvoVio.Util.LocalPath(@"C:\Evredor\Data");
            Directory.CreateDirectory(folder);
            var filename = Path.Combine(folder, "run_007.mfv");
            Click("controlPanel1_ConnectClick");

            var gps = new Applet("GPS", "CTRL SET");
            gps.Send("FACILITY NAME Road 7", "SECTION NAME North", "SECTION START 1+200", "DMI 0.1");
            // DMI 0.1 is 0.1 km, which is station 100 m.
            WaitFor(() => mfv.GetStation() == 100 && mfv.RecordConfig.FacilityInfo.Section == "North");

            mfv.PrepareRecording(new PrepareInfo(filename) { SenderId = 1, Comment = "wet" });
            gps.WaitFor("CTRL PREPARE");
            mfv.DmiSetup.Start = double.NaN;    // the recording starts where the DMI is
            Click("controlPanel1_ArmClick");
            Click("controlPanel1_RecordClick");
            Assert.True(mfv.Recording);

            // GPS lines count once the GPS applet has acknowledged the start
            gps.WaitFor("CTRL START");
            // The GPS line comes before DMI 0.25, so it is written at station 100 (the 5280 line
            // below). The DMI then moves to 250, where the key and the remark are taken.
            gps.Send("ACK GPS CTRL START", "GPS 120000.00 47.5 8.25 450.5 2 9 0.1 0.9 1.2 0001", "DMI 0.25");
            WaitFor(() => mfv.GetStation() == 250);
            // NumPad3 gives the single 5416 line with key 3; the A key adds no second one.
            form.InterceptKeys_KeyEvent(null, new KeyEventArgs(Keys.NumPad3));
            form.InterceptKeys_KeyEvent(null, new KeyEventArgs(Keys.A));
            Assert.True(mfv.OnRemark("Bridge", 250));
            Click("controlPanel1_StopClick");
            Assert.False(mfv.Recording);

            var lines = File.ReadAllLines(filename);
            Assert.StartsWith("5001,45.88,", lines[0]);
            Assert.Equal("5002,MFV,,5041-999,", lines[1]);
            Assert.StartsWith("5003,Operator,,run_007,mfv,", lines[2]);
            Assert.Contains("5031,Road 7,,,", lines);
            Assert.Contains("5032,North,,1+200,,,", lines);
            Assert.Contains("5280,0+100.000,0+100.000,0,120000,47.5,8.25,450.5,2,9,0001,1.2,0.9", lines);
            Assert.Contains("5416,0+250.000,3", lines);
            Assert.Contains("5417,0+250.000,Bridge", lines);
            Assert.Single(lines, p => p.StartsWith("5416"));
            // The stop line holds the start and stop stations, 100 and 250.
            Assert.Equal("5429,0+100.000,0+250.000", lines.Last());
            Assert.Equal("wet", File.ReadAllText(Path.Combine(folder, "run_007", "comment.txt")));
            Assert.True(File.Exists(Path.Combine(folder, "run_007", "mfv_record.xml")));
            Assert.Equal(filename, mfv.RecordConfig.MfvOptions.LastFilename);
        }

        [Fact]
        public void AnArmedRecordingStartsAndStopsByDistance()
        {
            Start();
            var mfv = form.Mfv;
            var folder = SyvoVio.Util.LocalPath(@"C:\Evredor\Data");
            Directory.CreateDirectory(folder);
            var filename = Path.Combine(folder, "auto.mfv");
            Click("controlPanel1_ConnectClick");
            var dmi = new Applet("DMI", "CTRL");

            // In metres: the recording starts at 50 and stops at 150.
            mfv.DmiSetup = new DmiSetup { Start = 50, StartDmiMode = DmiMode.Auto, Stop = 150, StopDmiMode = DmiMode.Auto };
            mfv.PrepareRecording(new PrepareInfo(filename) { SenderId = 1 });
            mfv.ArmRecording(new ArmInfo { SenderId = 1 });
            dmi.Send("DMI 0.04");
            // 0.04 km is 40 m, short of the start.
            WaitFor(() => mfv.GetStation() == 40);
            Assert.False(mfv.Recording);
            // 60 m passes the start at 50.
            dmi.Send("DMI 0.06");
            dmi.WaitFor("CTRL START");
            Assert.True(mfv.Recording);
            // 160 m passes the stop at 150.
            dmi.Send("DMI 0.16");
            dmi.WaitFor("CTRL STOP");
            // the stream is closed after the applets are told
            WaitFor(() => LastLine(filename).StartsWith("5429"));
            Assert.False(mfv.Recording);
            // The stop line holds the set start and stop, 50 and 150, not the readings of 60 and
            // 160.
            Assert.Equal("5429,0+050.000,0+150.000", LastLine(filename));
        }

        [Fact]
        public void TheGpsAppletItStartsRecordsTheReceiversFixesAtTheStationsOfTheDmi()
        {
            // the receiver on TCP, as set in GPS Setup
            var mdb = SyvoVio.Util.LocalPath(@"c:\Evredor\Elements\MDB\GPS.mdb");
            Directory.CreateDirectory(Path.GetDirectoryName(mdb));
            File.WriteAllText(mdb, "CREATE TABLE Parameters (Section TEXT(64), ParameterKey TEXT(64), ParameterValue MEMO); INSERT INTO Parameters VALUES ('Gps', 'Type', '4');");
            // Takes the receiver's place on the port the GPS applet connects to.
            var receiver = new TcpListener(IPAddress.Loopback, 15919);
            receiver.Start();
            Start();
            var mfv = form.Mfv;
            var filename = Path.Combine(SyvoVio.Util.LocalPath(@"C:\Evredor\Data"), "gps.mfv");
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
            var setupControl = (SetupControl)typeof(MfvForm).GetField("setupControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Item(setupControl, "CS_GPS.exe").Enable(true);
            Click("controlPanel1_ConnectClick");
            var accept = receiver.AcceptTcpClientAsync();
            // The wait covers the GPS applet being started by Connect.
            Assert.True(accept.Wait(30000));
            // Subscribes to ACK, so it sees the GPS applet acknowledge the start.
            var dmi = new Applet("DMI", "ACK");
            dmi.Send("DMI 0.25");
            WaitFor(() => mfv.GetStation() == 250);

            mfv.PrepareRecording(new PrepareInfo(filename) { SenderId = 1 });
            mfv.DmiSetup.Start = double.NaN;
            Click("controlPanel1_ArmClick");
            Click("controlPanel1_RecordClick");
            dmi.WaitFor("ACK GPS CTRL START");
            var fix = Encoding.ASCII.GetBytes("$GPGGA,120000.00,4657.00000,N,00727.00000,E,2,09,0.9,540.00,M,48.0,M,1.0,0001*7C\r\n");
            accept.Result.GetStream().Write(fix, 0, fix.Length);
            WaitFor(() => mfv.GetLocation(0).Gps != null);
            Thread.Sleep(100);
            Click("controlPanel1_StopClick");
            Click("controlPanel1_DisconnectClick");
            receiver.Stop();

            // From the fix: 4657.00000 N is 46 + 57/60 = 46.95 and 00727.00000 E is 7 + 27/60 =
            // 7.45. The station of 250 is the DMI's last reading.
            Assert.Contains("5280,0+250.000,0+250.000,0,120000,46.95,7.45,540,2,9,0001,1.0,0.9", File.ReadAllLines(filename));
        }

        [Fact]
        public void SetupListTurnsTriggerOffWithTheCameraAndLocksWhileConnected()
        {
            var config = new MfvRecordConfig { Applets = new System.Collections.Generic.List<AppletConfig> { new AppletConfig { Name = "Trigger.exe", Enabled = 1, Instance = 1 } } };
            using (var setupControl = new SetupControl())
            {
                setupControl.LoadConfig(config);
                Assert.True(Item(setupControl, "Trigger.exe").ConfigEnabled);
                // a system not in the config is listed off, and joins the config when changed
                var camera = Item(setupControl, "HCamera.exe");
                Assert.False(camera.ConfigEnabled);
                camera.Enable(true);
                // Turning the camera on turns Trigger off.
                Assert.Equal(1, config.FindAppletConfig("HCamera.exe").Enabled);
                Assert.Equal(0, config.FindAppletConfig("Trigger.exe").Enabled);
                // the camera off again leaves Trigger off, to be chosen again
                camera.Enable(false);
                Assert.False(Item(setupControl, "Trigger.exe").ConfigEnabled);
                Item(setupControl, "Trigger.exe").Enable(true);
                Assert.Equal(1, config.FindAppletConfig("Trigger.exe").Enabled);

                setupControl.Lock(true);
                Assert.All(setupControl.Controls[0].Controls.OfType<SetupControlItem>(), p => Assert.False(p.Controls.OfType<CheckBox>().Single().Enabled));
            }
        }
    }
}
