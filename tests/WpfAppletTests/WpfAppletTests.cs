using System.IO;
using System.Linq;
using System.Windows.Controls;
using Applets;
using SyvoVio;
using WpfApplet;
using Xunit;

namespace WpfAppletTests
{
    public class WpfAppletTests
    {
        /// <summary>
        /// The view model reads its files from App.BaseDirectory, which is created here in case it
        /// does not exist yet.
        /// </summary>
        private static string ElementsFile(string name)
        {
            Directory.CreateDirectory(App.BaseDirectory);
            return Path.Combine(App.BaseDirectory, name);
        }

        [Fact]
        public void ConnectsAnnouncesItselfAndSendsItsCommands()
        {
            var vm = new WpfAppletViewModel();
            // Record stays off until connected. CanExecuteChanged must fire so that a bound button
            // updates.
            Assert.False(vm.CommandRecord.CanExecute(null));
            bool changed = false;
            vm.CommandRecord.CanExecuteChanged += (s, e) => changed = true;
            using (var server = new DrsServer(vm))
            {
                Assert.StartsWith("IDENTITY WpfApplet ", server.ReadLine());
                Assert.Equal("MESSAGE WpfApplet SET DMI CTRL FILE STATUS", server.ReadLine());
                // Both the change event and the new state are waited for, as the connection comes
                // up after construction.
                DrsServer.WaitFor(() => changed && vm.CommandRecord.CanExecute(null));
                Assert.False(vm.CommandConnect.CanExecute(null));
                vm.CommandPrepare.Execute(null);
                vm.CommandRecord.Execute(null);
                vm.CommandStop.Execute(null);
                vm.CommandSendMessage2.Execute(null);
                vm.SendLine = "EVENT NOTE";
                vm.CommandSendLine.Execute(null);
                // The lines must arrive in the order the commands ran, with Message2 sending DMI
                // 20.
                Assert.Equal(new[] { "CTRL PREPARE 0", "CTRL START", "CTRL STOP", "DMI 20", "EVENT NOTE" },
                    Enumerable.Range(0, 5).Select(i => server.ReadLine()));

                // the address connected to is kept for the next start
                var next = new WpfAppletViewModel();
                Assert.Equal(vm.Port, next.Port);

                vm.CommandDisconnect.Execute(null);
                DrsServer.WaitFor(() => vm.ConnectState == SyvoVio.ConnectState.Disconnected && vm.CommandConnect.CanExecute(null));
                Assert.False(vm.CommandStop.CanExecute(null));
                // the hub's side sees the connection closed
                Assert.Null(server.ReadLine());
            }
        }

        [Fact]
        public void ServerLinesSetDistanceUnitsAndTheFilteredList()
        {
            var vm = new WpfAppletViewModel();
            using (var server = new DrsServer(vm))
            {
                // With ^STATUS as the filter, neither the STATUS line nor the DMI line may show in
                // the list.
                vm.FilterMessages = "^STATUS";
                server.Send("DMI 0.25");
                server.Send("STATUS BUSY");
                server.Send("EVENT MARK 12");
                server.Send("SET UNITS US stationfeet degrees");
                DrsServer.WaitFor(() => vm.MessageKeys == MessageKeys.DisplaySelection);
                // 0.25 shows as 250, a factor of 1000.
                Assert.Equal(250, vm.Dmi, 6);
                // US in SET UNITS turns metric off, and METRIC turns it back on below.
                Assert.False(vm.MetricUnits);
                Assert.True(DrsServer.Listed(vm, "EVENT MARK 12"));
                Assert.True(DrsServer.Listed(vm, "SET UNITS US stationfeet degrees"));
                Assert.False(vm.MessageList.ToArray().Any(l => l.Contains("STATUS") || l.Contains("DMI 0.25")));

                server.Send("SET UNITS METRIC kilometers degrees");
                DrsServer.WaitFor(() => vm.MetricUnits);
            }
        }

        [Fact]
        public void BinaryMessagesDecodeFwdSamplesAndGyro()
        {
            var log = ElementsFile("wpfapplet-test.log");
            // Logging goes to a test file at debug level with messages on, so the FwdData and
            // FwdCal lines can be checked. The finally block turns this back off.
            Logger.I.Reopen(log);
            Logger.I.Level = (int)LogLevel.Debug;
            Logger.I.LogMessages = true;
            var vm = new WpfAppletViewModel();
            try
            {
                using (var server = new DrsServer(vm))
                {
                    server.Send(0x3030, 0x00, 0x01, 0xFF, 0xFE, 0x80, 0x00, 0x7F);
                    server.Send(0x3032, 0x12, 0x34);
                    // gyro -0x100000 * 2.384e-08, ext 0, status 1, age 258
                    server.Send(0x3031, 0xF0, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x01, 0x02);
                    server.Send(0x3031, 0xFF, 0xFF, 0xFF);
                    // Waiting on the last message sent before checking the others relies on
                    // messages being handled in order.
                    DrsServer.WaitFor(() => DrsServer.Listed(vm, "Raw Length=3 Typecode=0x3031"));
                    Assert.True(DrsServer.Listed(vm, "Raw Length=7 Typecode=0x3030"));
                    Assert.True(DrsServer.Listed(vm, " Gyro 258 241 -0.02499805"));
                    // The gyro value is shown to five decimals, so -0.02499805 shows as -0.02500.
                    Assert.Equal((-0.025).ToString("F5"), vm.GyroValue);
                }
                var text = File.ReadAllText(log);
                Assert.Contains("FwdData 1,-2,-32768,", text);
                Assert.Contains("FwdCal 4660,", text);
            }
            finally
            {
                Logger.I.LogMessages = false;
                Logger.I.Reopen("");
            }
        }

        [Fact]
        public void SimulatedDmiIsSentAndReceivedDmiIgnored()
        {
            var vm = new WpfAppletViewModel();
            using (var server = new DrsServer(vm))
            {
                vm.DmiSpeed = 36;
                vm.SimulateDmi = true;
                var first = SyvoVio.Util.ToDouble(server.Expect("DMI ").Substring(4));
                var second = SyvoVio.Util.ToDouble(server.Expect("DMI ").Substring(4));
                Assert.True(second > first && second < 1, first + " " + second);
                // Frequency 0 stops further simulated DMI, so the value can be compared below.
                vm.DmiFrequency = 0;
                var simulated = vm.Dmi;
                server.Send("DMI 5");
                server.Send("EVENT AFTER");
                DrsServer.WaitFor(() => DrsServer.Listed(vm, "EVENT AFTER"));
                // While simulating, a DMI line from the server leaves Dmi as it was. EVENT AFTER
                // is sent after it, so its listing shows the DMI line was read.
                Assert.Equal(simulated, vm.Dmi);
            }
        }

        [Fact]
        public void StressTestReplaysItsFileWithPauses()
        {
            // .pause 20 is not sent as a line. The two events come twice, so the file is replayed
            // in a loop.
            File.WriteAllLines(ElementsFile("WpfApplet.stresstest.txt"), new[] { ".pause 20", "EVENT ONE", "EVENT TWO" });
            var vm = new WpfAppletViewModel();
            using (var server = new DrsServer(vm))
            {
                vm.StressTest = true;
                Assert.Equal(new[] { "EVENT ONE", "EVENT TWO", "EVENT ONE", "EVENT TWO" },
                    Enumerable.Range(0, 4).Select(i => server.Expect("EVENT ")));
                vm.StressTest = false;
                // StressTestLine shows "-" once the stress test stops.
                Assert.Equal("-", vm.StressTestLine);
            }
            File.Delete(ElementsFile("WpfApplet.stresstest.txt"));
        }

        [Fact]
        public void CommandsFileGivesOneSendButtonPerLine()
        {
            var commands = ElementsFile("WpfApplet.commands.txt");
            // Without a commands file, one holding SELFDESTRUCT is written and gives no button.
            File.Delete(commands);
            var vm = new WpfAppletViewModel();
            Assert.Empty(vm.Controls);
            Assert.Equal("SELFDESTRUCT", File.ReadAllText(commands));

            // Lines starting with # and blank lines give no button, and the other lines are
            // trimmed.
            File.WriteAllLines(commands, new[] { "# comments and blank lines make no button", "", "  CTRL EXIT ", "EVENT MARK" });
            // Double-clicking the commands entry reloads the file.
            vm.CommandCommandsDoubleClick.Execute(null);
            var panels = vm.Controls.Cast<StackPanel>().ToArray();
            Assert.Equal(new object[] { "CTRL EXIT", "EVENT MARK" }, panels.Select(p => ((Label)p.Children[0]).Content));
            using (var server = new DrsServer(vm))
            {
                ((Button)panels[1].Children[1]).Command.Execute(null);
                Assert.Equal("EVENT MARK", server.Expect("EVENT"));
                Assert.True(DrsServer.Listed(vm, "[TX: EVENT MARK]"));
            }
        }
    }
}
