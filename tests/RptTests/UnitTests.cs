using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DrsClientLib;
using RptMain;
using RptMain.Controls;
using Xunit;
using static RptTests.DeviceFixture;
using static RptTests.RptFixture;

namespace RptTests
{
    /// <summary> The RPT-DAQ and RPT-DIO units, on the electronics units' stand-in </summary>
    [Collection("Rpt")]
    public class UnitTests
    {
        /// <summary>
        /// Keeps the text before the first space, so "26.9 V" gives 26.9.
        /// </summary>
        static double Number(string text) => SyvoVio.Util.ToDouble(text.Split(' ')[0]);

        /// <summary> Ctrl held or let go, as Mono's X11 keyboard state keeps it </summary>
        static void Ctrl(bool down)
        {
            // These are internal members of Mono's X11 backend, so this works only there.
            var keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            // The test sets 0x80 in this table for a held Ctrl, which out2_Click then sees as a
            // Ctrl-click.
            table[(int)Keys.ControlKey] = (byte)(down ? 0x80 : 0);
        }

        [Fact]
        public void RptDaqConnectsShowsBatteryAndGyroTakesItsConfigurationAndItsMonitorShowsLiveValuesAndPlots()
        {
            // BatteryLevel takes Param1 0.2 and Param2 0.001, so 26800 counts give 26.8 + 0.2 =
            // 27.0 V.
            File.WriteAllText(Rpt.CalibrationFilename, "Name,Date,Param1,Param2,Param3\nBatteryLevel,2024-05-01,0.2,0.001,\n");
            WriteConfig("RPT-DAQ");
            using (new Units("RPTDAQ"))
            {
                var form = Form();
                var rpt = Get<Rpt>(form, "rpt");
                try
                {
                    var control = Get<RptDaqControl>(form, "rptDaqControl");
                    var battery = Get<Label>(control, "batteryLevelValueLabel");
                    var status = Get<Label>(control, "statusLabel");
                    // the panel in view, its values shown on the window's thread
                    form.Show();
                    Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "recordTabPage");
                    rpt.ConnectAll();
                    Pump(() => battery.Text != "-");
                    Assert.Equal("green", Get<string>(control, "currentColor"));
                    Assert.Contains("RPTDAQ 1 9.0 SN0006", status.Text);
                    // 26800 counts of 1 mV and 0.2 V
                    Assert.InRange(Number(battery.Text), 26.7, 27.1);
                    Assert.Equal(SystemColors.Window, battery.BackColor);
                    Assert.True(Get<bool>(control, "dualGyro"));
                    Assert.InRange(Get<double>(Get<FieldPlot<double>>(control, "fieldPlot"), "lastValue"), -0.01, 0.01);
                    Assert.NotEqual(0, Get<double>(Get<FieldPlot<double>>(control, "fieldPlotInt"), "lastValue"));

                    // A divisor of 0 disables Set. 400 with a divisor of 2 enables it again.
                    Get<TextBox>(control, "divisorTextBox").Text = "0";
                    Assert.False(Get<Button>(control, "setButton").Enabled);
                    Get<TextBox>(control, "frequencyTextBox").Text = "400";
                    Get<TextBox>(control, "divisorTextBox").Text = "2";
                    Assert.True(Get<Button>(control, "setButton").Enabled);
                    Call(control, "Set_Click", control, EventArgs.Empty);
                    Pump(() => status.Text.Contains("400 Hz / 2, 32 bit"));
                    // The new rate is kept in the record config.
                    Assert.Equal(400, rpt.RecordConfig.RptDaqConfig.Frequency);
                    // The measured rate should come near 400 / 2 = 200, within 20, before 4 s.
                    Pump(() => Math.Abs(Number(Get<Label>(control, "freqLabel").Text) - 200) < 20, 4000);

                    string battery2 = null, irTemp = null, kistler = null;
                    double plotted = double.NaN;
                    // The steps only fill these locals. They are checked after monitorButton_Click
                    // has returned.
                    Drive<RptDaqMonitorForm>(
                        d => (battery2 = Get<Label>(d, "BatteryLevel").Text).EndsWith(" V"),
                        d =>
                        {
                            irTemp = Get<Label>(d, "IrTemp").Text;
                            // After this click the first plot follows the IR temperature, so its
                            // last value falls in the same 19 to 24 range.
                            Call(d, "Label_Click", Get<Label>(d, "IrTempLabel"), EventArgs.Empty);
                            Get<CheckBox>(d, "rawDataCheckBox").Checked = true;
                            return true;
                        },
                        d => !double.IsNaN(plotted = Get<double>(Get<System.Collections.Generic.List<FieldPlot<double>>>(d, "fieldPlots")[0], "lastValue")) && plotted != 0,
                        d => !(kistler = Get<Label>(d, "Kistler1").Text).Contains("V"));
                    Call(control, "monitorButton_Click", control, EventArgs.Empty);
                    Assert.InRange(Number(battery2), 26.7, 27.1);
                    Assert.EndsWith(" C", irTemp);
                    Assert.InRange(Number(irTemp), 19, 24);
                    Assert.InRange(plotted, 19, 24);
                    // counts of the Kistler force sensor, not calibrated
                    Assert.InRange(Number(kistler), 1500, 2600);
                }
                finally
                {
                    Close(form);
                }
            }
        }

        [Fact]
        public void RptDioShowsItsInputAndOutputLedsAndCtrlClickSetsAnOutput()
        {
            WriteConfig("RPT-DIO");
            using (new Units("RPTDIO"))
            {
                var form = Form();
                var rpt = Get<Rpt>(form, "rpt");
                try
                {
                    var dio = rpt.RptDioSystem;
                    rpt.ConnectAll();
                    // Outputs and inputs are strings of ten '0' or '1' characters. Index 1 is out2
                    // and in2.
                    Pump(() => dio.Outputs.Length == 10 && dio.Inputs.Length == 10);
                    Assert.Equal(SyvoVio.ConnectState.Open, dio.ConnectState);

                    string led = null;
                    bool out2Green = false, plainClickIgnored = false, requested = false, out2Grey = false, in2Grey = false;
                    Drive<RptDioControl>(
                        d =>
                        {
                            Call(d, "timer1_Tick", d, EventArgs.Empty);
                            led = Get<string>(d, "currentColor");
                            out2Green = Get<PictureBox>(d, "out2").Image == Get<Image>(d, "green");
                            Call(d, "out2_Click", Get<PictureBox>(d, "out2"), EventArgs.Empty);
                            // A plain click must leave out2 unchanged.
                            plainClickIgnored = Get<PictureBox>(d, "out2").Image == Get<Image>(d, "green");
                            Ctrl(true);
                            Call(d, "out2_Click", Get<PictureBox>(d, "out2"), EventArgs.Empty);
                            // The key table is static and process-wide, so Ctrl is released at
                            // once, or later clicks would count as Ctrl-clicks.
                            Ctrl(false);
                            // Blue marks the request as sent but not yet reported back by the
                            // unit.
                            requested = Get<PictureBox>(d, "out2").Image == Get<Image>(d, "blue");
                            return true;
                        },
                        d => dio.Outputs[1] == '1' && dio.Inputs[1] == '1',
                        d =>
                        {
                            Call(d, "timer1_Tick", d, EventArgs.Empty);
                            out2Grey = Get<PictureBox>(d, "out2").Image == Get<Image>(d, "gray");
                            in2Grey = Get<PictureBox>(d, "in2").Image == Get<Image>(d, "gray");
                            return true;
                        });
                    // Opening the DIO panel is what runs the steps above.
                    Call(Get<RptMiscControl>(form, "rptMiscControl"), "rptDioButton_Click", form, EventArgs.Empty);
                    Assert.Equal("green", led);
                    Assert.True(out2Green);
                    Assert.True(plainClickIgnored);
                    Assert.True(requested);
                    Assert.True(out2Grey);
                    Assert.True(in2Grey);
                    // Only the second output is set.
                    Assert.Equal("0100000000", dio.Outputs);
                }
                finally
                {
                    Close(form);
                }
            }
        }
    }
}
