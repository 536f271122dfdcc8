using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RptMain;
using RptMain.Controls;
using TalmeTo;
using Xunit;
using static RptTests.RptFixture;

namespace RptTests
{
    [Collection("Rpt")]
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesRecordXmlWithDefaultsALaterStartReadsItAndDropsUnsupportedApplets()
        {
            // Without record.xml this start counts as the first run.
            File.Delete(Rpt.ConfigFilename);
            var first = new Rpt(new Ui(), false, "");
            Stop(first);
            Assert.True(first.FirstRun);
            var defaults = SyvoVio.Util.FromXmlFile<RptRecordConfig>(Rpt.ConfigFilename);
            Assert.Equal(new[] { 12270, 12271, 11498, 12272 }, defaults.Gocators.Select(p => p.IdMapping));
            Assert.Equal(1000, defaults.RptDaqConfig.Frequency);
            Assert.Equal("ColdJunction", defaults.Tc08Config.ChannelNames[0]);

            // Bogus.exe is not supported, so only CS_GPS.exe and TC-08 stay, in their given order.
            WriteConfig("CS_GPS.exe,Bogus.exe,TC-08");
            var later = new Rpt(new Ui(), false, "");
            Stop(later);
            Assert.False(later.FirstRun);
            Assert.Equal("9100-001", later.RecordConfig.SerialNumber);
            Assert.Equal(new[] { "CS_GPS.exe", "TC-08" }, later.RecordConfig.Applets.Select(p => p.Name));
        }

        [Fact]
        public void ConnectStartsTheChosenAppletsBesideRptMainAndDisconnectTellsThemToQuit()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CS_GPS.exe");
            // A shell script under the applet's name writes its arguments to CS_GPS.exe.args. This
            // needs /bin/sh and chmod.
            File.WriteAllText(exe, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x " + exe).WaitForExit();
            // A file left from an earlier run would satisfy the WaitFor below too early.
            File.Delete(exe + ".args");
            WriteConfig("CS_GPS.exe,RPT-DAQ");
            var rpt = new Rpt(new Ui(), false, "");
            try
            {
                // The GPS applet joins the CTRL group before ConnectAll, so it receives the EXIT
                // that the disconnect sends.
                using (var gps = new Applet("GPS", "CTRL"))
                {
                    rpt.ConnectAll();
                    Assert.True(rpt.Connected);
                    WaitFor(() => File.Exists(exe + ".args"));
                    // The serial that WriteConfig set is the first argument.
                    Assert.Equal("9100-001 /8 /N:1 /S /UA /L:English", File.ReadAllText(exe + ".args").Trim());

                    rpt.DisconnectAll();
                    Assert.False(rpt.Connected);
                    Assert.Equal("CTRL EXIT", gps.ReadUntil(l => l.StartsWith("CTRL")));
                }
            }
            finally
            {
                Stop(rpt);
                File.Delete(exe);
            }
        }

        [Fact]
        public void TheHubRelaysDmiVelocityAndSetDmiAndSimulationIntegratesTheVelocity()
        {
            WriteConfig();
            var rpt = new Rpt(new Ui(), false, "");
            try
            {
                using (var listener = new Applet("GPS", "DMI VELOCITY SET"))
                using (var dmi = new Applet("DMI", "CTRL"))
                {
                    // In simulation a DMI line arrives before anything has been sent.
                    Assert.StartsWith("DMI ", listener.ReadUntil(l => l.StartsWith("DMI ")));

                    dmi.Send("SET DMI DIRECTION 1 5.0");
                    Assert.Equal("SET DMI DIRECTION 1 5.0", listener.ReadUntil(l => l.StartsWith("SET DMI")));
                    // The 5.0 of the command reads back as a station from 5000 to below 5100,
                    // which leaves room for movement after the set.
                    WaitFor(() => rpt.GetStation() >= 5000 && rpt.GetStation() < 5100);

                    dmi.Send("VELOCITY 360");
                    Assert.Equal("VELOCITY 360", listener.ReadUntil(l => l.StartsWith("VELOCITY")));
                    double start = rpt.GetStation();
                    // At 100 m/s, 500 ms comes to 50 m. The 40 to 70 range covers sleep and tick
                    // jitter.
                    Thread.Sleep(500);
                    // 360 km/h is 100 m/s
                    Assert.InRange(rpt.GetStation() - start, 40, 70);
                }
            }
            finally
            {
                Stop(rpt);
            }
        }

        [Fact]
        public void OptionsAreSavedToRecordXml()
        {
            WriteConfig();
            var form = Form();
            try
            {
                // Set up before the menu click, because the click shows the options modally and
                // returns only once okButton_Click has closed them.
                OnDialog<RptOptionsControl>(dialog =>
                {
                    Get<ComboBox>(dialog, "languageComboBox").Text = "German";
                    Get<CheckBox>(dialog, "playSoundsCheckBox").Checked = true;
                    Get<CheckBox>(dialog, "defaultFilenameIsDateCheckBox").Checked = true;
                    Get<TextBox>(dialog, "meterPerEncoderTicksTextBox").Text = "0.0005";
                    Get<TextBox>(dialog, "RecordVelocityThresholdTextBox").Text = "18";
                    Get<TextBox>(dialog, "RowsPerGocatorFileTextBox").Text = "5000";
                    Get<ComboBox>(dialog, "signComPortComboBox").Text = "COM7";
                    Get<ComboBox>(dialog, "displayStationUnitComboBox").SelectedItem = "Kilometer";
                    Get<TextBox>(dialog, "startupDocumentTextBox").Text = "/tmp/doc.pdf";
                    Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                });
                Call(form, "optionsToolStripMenuItem_Click", form, EventArgs.Empty);

                var saved = SyvoVio.Util.FromXmlFile<RptRecordConfig>(Rpt.ConfigFilename);
                Assert.Equal("German", saved.RptOptions.Language);
                Assert.True(saved.RptOptions.PlaySound);
                Assert.True(saved.RptOptions.DefaultFilenameIsData);
                Assert.Equal(0.0005, saved.MeterPerEncoderTicks);
                // The 18 typed into the box is saved as 5 (18 / 3.6 = 5), compared to 6 digits.
                Assert.Equal(5, saved.RecordVelocityThreshold, 6);
                Assert.Equal(5000, saved.RowsPerGocatorFile);
                Assert.Equal("COM7", saved.SignComPort);
                Assert.Equal(WeldaRel.StationUnit.Kilometer, saved.DisplayUnitConverter.StationUnit);
                Assert.Equal("/tmp/doc.pdf", saved.RptOptions.StartupDocument);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void DiskFreeAndRecordingGateLabelsShowTheirStates()
        {
            WriteConfig("TC-08");
            var form = Form();
            try
            {
                // The tick below is expected to fill the disk label once s_freeSpaceCheck is 0.
                Set(form, "s_freeSpaceCheck", 0);
                Call(form, "timer1_Tick", form, EventArgs.Empty);
                var diskFree = Get<Label>(form, "diskFreeLabel");
                Assert.Matches(@"^Disk Free \d+\.\d GB$", diskFree.Text);
                double gb = new DriveInfo(Path.GetPathRoot(DataFolder)).AvailableFreeSpace / 1024.0 / 1024 / 1024;
                // Free space in GiB: below 200 is pink, below 400 is yellow, else the control
                // colour. For example, 250 gives yellow.
                Assert.Equal(gb < 200 ? Color.Pink : gb < 400 ? Color.Yellow : SystemColors.Control, diskFree.BackColor);

                var gate = Get<Label>(form, "allowRecordingLabel");
                // Before any connect the gate label is empty and uncoloured.
                Assert.Equal("", gate.Text);
                Assert.Equal(SystemColors.Control, gate.BackColor);

                Get<ControlPanel>(form, "controlPanel1").PerformConnectClick();
                Call(form, "timer1_Tick", form, EventArgs.Empty);
                // The text keeps its trailing space.
                Assert.Equal("TEST-SETUP-MISSING ", gate.Text);
                Assert.Equal(Color.Pink, gate.BackColor);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void DockedLayoutHoldsTheRecordPanelsAndIsSavedOnClose()
        {
            WriteConfig();
            string layout = Path.Combine(RwdFolder, "dockpanel.xml");
            // Deleted before and after, so the assert reads only the layout that this close
            // writes.
            File.Delete(layout);
            var form = Form();
            try
            {
                form.Show();
                Call(form, "SetupDockPanelSuite");
                var dockPanel = Get<WeifenLuo.WinFormsUI.Docking.DockPanel>(form, "dockPanel");
                // The dock panel sits on the second tab page.
                Assert.Same(dockPanel, Get<TabControl>(form, "tabControl1").TabPages[1].Controls[0]);
                Assert.Equal(5, dockPanel.Contents.Count);
                // The closing handler is what writes dockpanel.xml.
                Call(form, "Form1_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                Assert.Contains("DockContentWrapper,GocatorControl", File.ReadAllText(layout));
            }
            finally
            {
                Close(form);
                File.Delete(layout);
            }
        }
    }
}
