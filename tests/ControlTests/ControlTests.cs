using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Applets;
using DraleTra;
using ProtoBuf;
using Xunit;

namespace ControlTests
{
    [ProtoContract]
    public class ProbeMessage : DraleTra.Message
    {
        [ProtoMember(1)]
        public string Text { get; set; }
        public override uint GetTypeCode() { return 0x1234; }
        public override string GetGroupName() { return "PROBE"; }
    }

    [Collection("Control")]
    public class ControlTests
    {
        static string Temp()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string Log()
        {
            // Control keeps its log open for writing, so it must be opened with
            // FileShare.ReadWrite.
            using (var s = new FileStream(SyvoVio.Util.LocalPath(App.BaseDirectory + @"\Control.dtlog"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(s).ReadToEnd();
        }

        [Fact]
        public void StartLaunchesTheChosenProgramsBesideControlAndStopTellsThemToQuit()
        {
            string dir = Temp();
            string exe = Path.Combine(dir, "CS_DMI.exe");
            // A stub program, a shell script that saves its arguments to "<exe>.args". chmod makes
            // it runnable.
            File.WriteAllText(exe, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x " + exe).WaitForExit();
            // DMI is pointed at the stub. FwdWin is chosen without a program, so a "does not
            // exist" line must be logged.
            AppTarget dmi = ControlTargets.Apps[(int)AppName.DMI];
            AppTarget fwd = ControlTargets.Apps[(int)AppName.FwdWin];
            dmi.Path = dir;
            dmi.Selected = true;
            fwd.Selected = true;
            try
            {
                using (Peer gps = Peer.Applet("GPS", "GPS"))
                {
                    // A key only sets up the action. The following Tick carries it out.
                    ControlFixture.Key(Keys.F2);
                    ControlFixture.Tick();
                    Assert.True(ControlApplet.Display.Started);
                    Assert.True(ControlFixture.WaitFor(() => File.Exists(exe + ".args")));
                    Assert.Equal(Equipment.SerialNumber + " /8 /N:1 /2 /UA /L:English", File.ReadAllText(exe + ".args").Trim());
                    Assert.Contains("FwdWin/VB_FwdWin.exe does not exist!", Log());

                    ControlFixture.Key(Keys.F8);
                    ControlFixture.Tick();
                    Assert.False(ControlApplet.Display.Started);
                    // Stopping sends CTRL EXIT to every connected applet.
                    Assert.Equal("CTRL EXIT", gps.ReadLine());
                }
            }
            finally
            {
                // The fixture is shared, so the selections are undone whatever happens.
                dmi.Selected = false;
                fwd.Selected = false;
            }
        }

        [Fact]
        public void RspProgramsAreToldWhichUnitsReported()
        {
            AppTarget rsp = ControlTargets.Apps[(int)AppName.RspWin];
            ElecTarget dpu = ControlTargets.Elec[(int)ElecName.DPU];
            ElecTarget epu = ControlTargets.Elec[(int)ElecName.EPU];
            // DPU adds 3 to the /RSP number and EPU adds 4: both give 7. DPU's version is put back
            // at the end.
            string dpuVersion = dpu.Version;
            dpu.Version = "";
            epu.Version = "";
            Assert.Equal("/RSP0", rsp.Arguments);
            dpu.Version = "9.1";
            Assert.Equal("/RSP3", rsp.Arguments);
            epu.Version = "9.1";
            Assert.Equal("/RSP7", rsp.Arguments);
            dpu.Version = dpuVersion;
            epu.Version = "";
        }

        [Fact]
        public void HubRelaysLinesToTheSubscribersOfTheirGroupAndBinaryMessagesProtobufFramed()
        {
            using (Peer dmi = Peer.Applet("DMI", "SET"))
            using (Peer gps = Peer.Applet("GPS", "DMI PROBE"))
            using (Peer net = Peer.Applet("Network", "FACILITY"))
            {
                // A line of one word goes to the subscribers of that word.
                dmi.Send("PROBE");
                dmi.Send("DMI 12.5");
                dmi.Send("$GPGGA,120000,5930.000,N,01015.000,E,2,11,0.8,46.4,M,,,,*00");
                dmi.Send("FACILITY NAME Main Road");
                Assert.Equal("PROBE", gps.ReadLine());
                Assert.Equal("DMI 12.5", gps.ReadLine());
                // NMEA from any other program goes to the GPS program
                Assert.StartsWith("$GPGGA,120000", gps.ReadLine());
                Assert.Equal("FACILITY NAME Main Road", net.ReadLine());

                // A binary message is a fixed-length header, then a protobuf body of the length
                // the header gives.
                ControlApplet.MessageServer.BroadcastMessage(new ProbeMessage { Text = "probe" });
                byte[] header = gps.Read(SerializeUtil.MessageHeaderLength);
                StorageType storage;
                uint length, type;
                SerializeUtil.ReadMessageHeader(header, 0, out storage, out length, out type);
                Assert.Equal(StorageType.Protobuf, storage);
                Assert.Equal(0x1234u, type);
                ProbeMessage got = Serializer.Deserialize<ProbeMessage>(new MemoryStream(gps.Read((int)length)));
                Assert.Equal("probe", got.Text);
            }
        }

        [Fact]
        public void UnitsShowGreenWhileTheySendAndRedWhenAbsentOrSilentFiveSeconds()
        {
            ElecTarget fdaq = ControlTargets.Elec[(int)ElecName.FDAQ];
            ElecTarget fpio = ControlTargets.Elec[(int)ElecName.FPIO];
            // Pretends the unit answered ping and runs one watchdog pass, then reads the lamp.
            Func<ElecTarget, Color> watch = unit =>
            {
                unit.PingOK = true;
                unit.WatchDog();
                return ControlFixture.Lamp(unit.MessagingLed);
            };
            // Plays the FDAQ unit at network address .8, port 15908. Control connects to it as a
            // client.
            TcpListener listener = new TcpListener(IPAddress.Parse(ControlApplet.ElecNetwork + "8"), 15908);
            listener.Start();
            try
            {
                watch(fdaq);
                Task<TcpClient> accept = listener.AcceptTcpClientAsync();
                Assert.True(accept.Wait(5000));
                using (Peer unit = new Peer(accept.Result))
                {
                    Assert.Equal("/DDC", unit.ReadLine());
                    unit.Send("INPUTS FAST 0");
                    // The lamp must turn red 5 to 7 s after this line, not after the connection
                    // was made.
                    DateTime last = DateTime.Now;
                    Assert.True(ControlFixture.WaitFor(() => watch(fdaq).ToArgb() == Color.Lime.ToArgb()));
                    Assert.True(ControlFixture.WaitFor(() => watch(fpio).ToArgb() == Color.Red.ToArgb()));

                    // silence counts from the last line
                    Assert.True(ControlFixture.WaitFor(() => watch(fdaq).ToArgb() == Color.Red.ToArgb(), 8));
                    Assert.InRange((DateTime.Now - last).TotalSeconds, 5, 7);
                    // After the silence, the client's socket is released.
                    Assert.Null(fdaq.Client.socket);
                }
            }
            finally
            {
                listener.Stop();
            }

            // DPU, EPU and CP15 announce themselves over UDP
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse(ControlApplet.ElecNetwork + "3"), 15923)))
            {
                byte[] line = Encoding.ASCII.GetBytes("IDENTITY RSP3 1 9.2 SN3\r\n");
                udp.Send(line, line.Length, ControlTargets.ElecIP, 15943);
                Assert.True(ControlFixture.WaitFor(() => ControlTargets.Elec[(int)ElecName.DPU].Version == "9.2"));
            }
        }

        [Fact]
        public void UnitsAnswerPingAtTheirAddress()
        {
            ElecTarget fdaq = ControlTargets.Elec[(int)ElecName.FDAQ];
            fdaq.PingOK = false;
            PingUtil.PingElectronics();
            Assert.True(ControlFixture.WaitFor(() => PingUtil.PingOk[0]));
            Assert.True(fdaq.PingOK);
        }

        [Fact]
        public void BootLoaderIsSentTheMainProgramByDftpAndRebooted()
        {
            string root = Temp();
            Directory.CreateDirectory(Path.Combine(root, "install"));
            Directory.CreateDirectory(Path.Combine(root, "RspWin", "RSP"));
            // 250 bytes, with i × 7 wrapping at 256, so the byte sum is not 1.
            byte[] program = Enumerable.Range(0, 250).Select(i => (byte)(i * 7)).ToArray();
            string file = Path.Combine(root, "RspWin", "RSP", "RSP3MAIN.EXE");
            File.WriteAllBytes(file, program);
            string startupPath = App.StartupPath;
            // The install folder is placed beside the temporary RspWin tree that holds
            // RSP3MAIN.EXE. Restored in finally.
            App.StartupPath = Path.Combine(root, "install");
            ElecTarget dpu = ControlTargets.Elec[(int)ElecName.DPU];
            TcpListener listener = new TcpListener(IPAddress.Parse(ControlApplet.ElecNetwork + "3"), 15903);
            listener.Start();
            try
            {
                // Each connect forces a watchdog pass, waits for Control's connection and its
                // "/DDC" greeting.
                Func<Peer> connect = () =>
                {
                    dpu.PingOK = true;
                    dpu.WatchDog();
                    Task<TcpClient> accept = listener.AcceptTcpClientAsync();
                    Assert.True(accept.Wait(5000));
                    Peer link = new Peer(accept.Result);
                    Assert.Equal("/DDC", link.ReadLine());
                    return link;
                };
                // the unit's side of DFTP: the file's bytes, answered with their sum
                Func<Peer, int, Task<byte[]>> receive = (link, answer) => Task.Run(() =>
                {
                    // The header is "DFTP <length> <path>". Each DHEX line's third field is the
                    // data as hex pairs, read until length bytes have come.
                    string[] head = link.Until("DFTP ").Last().Split(' ');
                    Assert.Equal(@"H:\RSP3MAIN.EXE", head[2]);
                    MemoryStream got = new MemoryStream();
                    while (got.Length < int.Parse(head[1]))
                    {
                        string hex = link.Until("DHEX ").Last().Split(' ')[2];
                        for (int i = 0; i < hex.Length; i += 2) got.WriteByte(Convert.ToByte(hex.Substring(i, 2), 16));
                    }
                    // An answer of 0 sends the true sum. Any other answer is sent as it is, to
                    // force a mismatch.
                    link.Send("DCHK " + (answer != 0 ? answer : got.ToArray().Sum(b => b)));
                    return got.ToArray();
                });

                using (Peer link = connect())
                {
                    // A unit announcing its boot loader marks the transfer as pending. The next
                    // tick sends the file and reboots the unit.
                    link.Send("RSP3BOOT 1 7.1 SN3");
                    Assert.True(ControlFixture.WaitFor(() => ControlApplet.Display.InitializeFirmwareTransfer));
                    Task<byte[]> unit = receive(link, 0);
                    ControlFixture.Tick();
                    Assert.Equal(program, unit.Result);
                    Assert.Equal("CTRL REBOOT", link.ReadLine());
                    Assert.False(ControlApplet.Display.InitializeFirmwareTransfer);
                }

                // a sum that does not match fails the transfer
                using (Peer link = connect())
                {
                    Task<byte[]> unit = receive(link, 1);
                    Assert.False(DFTP.DFTP_Transfer(dpu, file, @"H:\RSP3MAIN.EXE"));
                    Assert.True(unit.Wait(5000));
                }
            }
            finally
            {
                App.StartupPath = startupPath;
                listener.Stop();
            }
        }

        [Fact]
        public void OperatorDriverAndVehicleAreSentToEachApplet_ANewVehicleGetsItsDatabase()
        {
            // "Van 9" is a vehicle with no database yet, so starting must create one.
            ControlFixture.Control<ComboBox>("comboBoxVehicle").Text = "Van 9";
            ControlFixture.Control<ComboBox>("comboBoxDriver").Text = "Dora";
            ControlFixture.Control<ComboBox>("comboBoxOperator").Text = "Otto";
            ControlFixture.Key(Keys.F2);
            ControlFixture.Tick();
            try
            {
                Assert.True(File.Exists(SyvoVio.Util.LocalPath(@"C:\Evredor\Elements\MDB\Vehicle Van 9.mdb")));
                // Clearing and repopulating shows the new database is picked up by the list.
                ControlFixture.Control<ComboBox>("comboBoxVehicle").Items.Clear();
                typeof(ControlDisplay).GetMethod("PopulateCombos", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ControlApplet.Display, null);
                Assert.Contains("Van 9", ControlFixture.Control<ComboBox>("comboBoxVehicle").Items.Cast<string>());
                using (Peer net = new Peer(new TcpClient("127.0.0.1", App.ControlPort)))
                {
                    net.Send("IDENTITY Network 1 1.0");
                    // A program connecting as Network is sent the SET lines before CTRL INIT.
                    var lines = net.Until("CTRL INIT");
                    Assert.Contains("SET VEHICLE Van 9", lines);
                    Assert.Contains("SET DRIVER Dora", lines);
                    Assert.Contains("SET OPERATOR Otto", lines);
                }
            }
            finally
            {
                ControlFixture.Key(Keys.F8);
                ControlFixture.Tick();
            }
        }
    }
}
