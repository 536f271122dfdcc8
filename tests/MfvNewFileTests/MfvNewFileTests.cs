using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Applets;
using Xunit;

namespace MfvNewFileTests
{
    [Collection("MfvNewFile")]
    public class MfvNewFileTests
    {
        readonly MfvNewFileFixture hub;
        /// <summary>
        /// A new folder for each test, since xUnit makes a new instance per test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MfvNewFileTests(MfvNewFileFixture hub)
        {
            this.hub = hub;
            // Lines left from the test before are dropped, so Expect sees only this test's lines.
            hub.Drain();
            Messages.MessageData.DmiDirection = 1;
            Directory.CreateDirectory(dir);
            App.DataBase.SavePara("MfvNewFile", "directoryTextBox", dir);
            App.DataBase.SavePara("MfvNewFile", "filenameTextBox", "Run007");
            App.DataBase.SavePara("MfvNewFile", "defaultFilenameIsDateCheckBox", false);
            App.DataBase.SavePara("MfvNewFile", "DmiTextBox", "0.000");
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Throws if no control has the name.
            return (T)form.Controls.Find(name, true)[0];
        }

        static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            // Pumps the message loop for up to 5 s, so the form's events run on this thread while
            // it waits.
            while (!condition() && DateTime.Now < end)
                Application.DoEvents();
            Assert.True(condition());
        }

        [Fact]
        public void MakesTheNextFileNameAndSendsFileFacilitySectionAndTypedDmi()
        {
            // With Run007 and Run008 taken, the next free name is Run009.
            File.WriteAllText(Path.Combine(dir, "Run007.mfv"), "");
            File.WriteAllText(Path.Combine(dir, "Run008.mfv"), "");
            hub.Writer.WriteLine("FACILITY NAME Highway 1");
            hub.Writer.WriteLine("SECTION NAME S12");
            WaitFor(() => Messages.MessageData.Section.Name == "S12");
            var form = MfvApplet.Display;
            form.Show();
            Assert.Equal("FILE NAME Run009", hub.Expect("FILE NAME"));
            Find<TextBox>(form, "DmiTextBox").Text = "2.5";
            Assert.StartsWith("SET DMI STATION 1 2.500000 ", hub.Expect("SET DMI"));

            Find<TextBox>(form, "sectionTextBox").Text = "S13";
            Find<Button>(form, "buttonOk").PerformClick();
            // Each Expect consumes lines up to its match, so these checks also fix the order in
            // which Ok sends the lines.
            Assert.Equal("FACILITY NAME Highway 1", hub.Expect("FACILITY NAME"));
            Assert.Equal("SECTION NAME S13", hub.Expect("SECTION NAME"));
            Assert.Equal("FILE PATH " + dir, hub.Expect("FILE PATH"));
            Assert.Equal("FILE NAME Run009", hub.Expect("FILE NAME"));
            Assert.Equal("FILE EXTENSION mfv", hub.Expect("FILE EXTENSION"));
            Assert.True(MfvNewFile.Success);
            Assert.False(form.Visible);
            form.Close();
        }

        [Fact]
        public void NamesTheFileByTheDateWhenChosen()
        {
            App.DataBase.SavePara("MfvNewFile", "defaultFilenameIsDateCheckBox", true);
            var form = new MfvNewFile();
            form.Show();
            // Drops "FILE NAME ", which is 10 characters.
            string name = hub.Expect("FILE NAME").Substring(10);
            Assert.Matches(@"^20\d\d-\d\d-\d\d_\d\d_\d\d$", name);
            // Two minutes allow for the clock passing a minute between naming and checking.
            Assert.True(DateTime.Now - DateTime.ParseExact(name, "yyyy-MM-dd_HH_mm", null) < TimeSpan.FromMinutes(2));
            form.Close();
        }

        [Fact]
        public void DmiBoxesFollowTheirCombosAndTheDirectionTurnsOnlyWhenStopped()
        {
            var form = new MfvNewFile();
            form.Show();
            var start = Find<TextBox>(form, "DmiStartTextBox");
            var stop = Find<TextBox>(form, "DmiStopTextBox");
            form.startComboBox.SelectedIndex = 1;
            form.stopComboBox.SelectedIndex = 1;
            start.Text = "2.000";
            stop.Text = "5.000";
            // 3.000 lies past the start at 2.000 and short of the stop at 5.000.
            hub.Writer.WriteLine("DMI 3.000000 1");
            // Past an automatic start the start box is red, though the stop lies beyond it.
            WaitFor(() => start.ForeColor == Color.Red);
            Assert.True(start.Enabled);
            Assert.NotEqual(Color.Red, stop.ForeColor);
            form.startComboBox.SelectedIndex = 0;
            WaitFor(() => !start.Enabled);

            // Label has no PerformClick, so its protected OnClick is called.
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            var arrow = Find<Label>(form, "labelUpDn");
            hub.Writer.WriteLine("STATUS RECORDING");
            WaitFor(() => Equipment.Status == Status.Recording);
            // A click while recording must change nothing. Only the click after the stop turns the
            // direction, from the 1 set in the constructor to -1.
            click.Invoke(arrow, new object[] { EventArgs.Empty });
            hub.Writer.WriteLine("STATUS STOPPED");
            WaitFor(() => Equipment.Status == Status.Stopped);
            click.Invoke(arrow, new object[] { EventArgs.Empty });
            Assert.Equal("SET DMI DIRECTION -1", hub.Expect("SET DMI DIRECTION"));
            Assert.Equal(-1, Messages.MessageData.DmiDirection);
            form.Close();
        }
    }
}
