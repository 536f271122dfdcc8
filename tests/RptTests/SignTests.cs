using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RptMain;
using RptMain.Controls;
using Xunit;
using static RptTests.DeviceFixture;
using static RptTests.RptFixture;

namespace RptTests
{
    [Collection("Rpt")]
    public class SignTests
    {
        [Fact]
        public void TheWarningSignTakesTheCodesOfCrossLeftCornerRightNightDayAndLamps()
        {
            // Mono opens a pseudo-terminal as a serial port only with its modem lines stood in
            // for, so the test runs again in a process that has them
            if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libptymodem"))
            {
                // Runs only this test again in a child mono process, through the same runner
                // executable, without shadow copies.
                var info = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" -noshadow -method {2}.{3}", Environment.GetCommandLineArgs()[0],
                    typeof(SignTests).Assembly.Location, typeof(SignTests).FullName, nameof(TheWarningSignTakesTheCodesOfCrossLeftCornerRightNightDayAndLamps)))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                // The child sees libptymodem in LD_PRELOAD and so takes the branch below instead
                // of starting yet another process.
                info.EnvironmentVariables["LD_PRELOAD"] = Path.GetFullPath(Path.Combine(Install, "libptymodem.so"));
                using (var run = Process.Start(info))
                {
                    string output = run.StandardOutput.ReadToEnd();
                    run.WaitForExit();
                    // The child must exit 0 and report exactly one test with no errors or
                    // failures.
                    Assert.True(run.ExitCode == 0 && output.Contains("Total: 1, Errors: 0, Failed: 0"), output);
                }
                // Here the child's result is the whole result.
                return;
            }

            WriteConfig();
            // The same path goes to the board and into the sign's config, so both ends meet on it.
            string link = Path.Combine(RwdFolder, "COM7");
            using (var board = new WarningSign.Sign(link))
            {
                var form = Form();
                try
                {
                    Get<Rpt>(form, "rpt").RecordConfig.SignComPort = link;
                    var sign = Get<Sign>(Get<RptMiscControl>(form, "rptMiscControl"), "signControl1");
                    // With timer1 stopped, nothing else polls the sign. The ticks below are driven
                    // by hand, one answer each.
                    Get<Timer>(sign, "timer1").Stop();
                    Call(sign, "connectButton_Click", sign, EventArgs.Empty);
                    foreach (string button in new[] { "crossButton", "leftArrowButton", "cornerButton", "rightArrowButton" })
                        Call(sign, "button_Click", Get<Button>(sign, button), EventArgs.Empty);
                    Get<CheckBox>(sign, "nightCheckBox").Checked = true;
                    Get<CheckBox>(sign, "nightCheckBox").Checked = false;
                    // no button of the panel lights the external lamp
                    Call(sign, "Send", 10);
                    Call(sign, "Send", 11);
                    Pump(() => board.Codes.Count == 10);
                    // In the order sent: 0 and 9 from the connect, 1 to 4 from the four buttons, 8
                    // and 9 from night on and off, then 10 and 11.
                    Assert.Equal(new[] { 0, 9, 1, 2, 3, 4, 8, 9, 10, 11 }, board.Codes);
                    // Pattern holds the last pattern code, 4 from the right arrow. Sending 10 and
                    // then 11 leaves the lamp off.
                    Assert.Equal(4, board.Pattern);
                    Assert.False(board.Night);
                    Assert.False(board.Lamp);

                    // the sign's answers, one each tick
                    for (int i = 0; i < 6; i++)
                        Call(sign, "timer1_Tick", sign, EventArgs.Empty);
                    Assert.Same(Get<object>(sign, "activeRightArrowButtonImage"), Get<Button>(sign, "rightArrowButton").BackgroundImage);
                    Assert.Same(Get<object>(sign, "crossButtonImage"), Get<Button>(sign, "crossButton").BackgroundImage);
                    Assert.Equal("Day", Get<Label>(sign, "dimmerLabel").Text);
                    Call(sign, "timer1_Tick", sign, EventArgs.Empty);
                    Assert.Equal("Night", Get<Label>(sign, "dimmerLabel").Text);
                }
                finally
                {
                    Close(form);
                }
            }
        }
    }
}
