using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DrsClientLib;
using DrsMainLib;
using DrsMainLib.Controls;
using Xunit;

namespace DrsMainLibTests
{
    public class ControlsTests
    {
        /// <summary> A key press as the X11 driver of Mono's Windows Forms queues it (SendKeys needs a window manager) </summary>
        static void PostKeyDown(Control control, Keys key)
        {
            // Msg and XplatUI are internal to Mono's Windows Forms, so both are reached by
            // reflection.
            var assembly = typeof(Form).Assembly;
            var msg = assembly.GetType("System.Windows.Forms.Msg");
            assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x100), (IntPtr)(int)key, IntPtr.Zero });
        }

        [Fact]
        public void KeysTypedIntoTheProgramsWindowsBecomeKeyEvents()
        {
            var keys = new List<Keys>();
            KeyEventHandler handler = (s, e) => keys.Add(e.KeyCode);
            using (var form = new Form())
            using (var timer = new Timer { Interval = 300 })
            {
                var textBox = new TextBox();
                form.Controls.Add(textBox);
                int step = 0;
                // Keys are posted from the timer so the message loop is running. D8 is posted
                // after Unhook, so it must reach the text box but not the handler.
                timer.Tick += (s, e) =>
                {
                    if (step == 0) { textBox.Focus(); PostKeyDown(textBox, Keys.D7); PostKeyDown(textBox, Keys.A); }
                    if (step == 1) { InterceptKeys.Unhook(); PostKeyDown(textBox, Keys.D8); }
                    if (step == 2) form.Close();
                    step++;
                };
                // Started on Shown, so the window handles exist before keys are posted.
                form.Shown += (s, e) => timer.Start();

                InterceptKeys.KeyEvent += handler;
                InterceptKeys.Hook();
                Application.Run(form);
                // KeyEvent is static, so a handler left attached would keep collecting keys in
                // later tests.
                InterceptKeys.KeyEvent -= handler;

                Assert.Equal(new List<Keys> { Keys.D7, Keys.A }, keys);
                // the window still gets the keys
                Assert.Equal("7a8", textBox.Text);
            }
            Assert.True(InterceptKeys.IsDigitOrNumber(new KeyEventArgs(Keys.D7)));
            Assert.True(InterceptKeys.IsDigitOrNumber(new KeyEventArgs(Keys.NumPad3)));
            Assert.False(InterceptKeys.IsDigitOrNumber(new KeyEventArgs(Keys.A)));
        }

        [Fact]
        public void DmiSetupIsEnteredInKmAndKeptInMetres()
        {
            using (var form = new Form())
            {
                var control = new DmiSetupControl();
                form.Controls.Add(control);
                // A start of 1500 m is shown as 1.5 km. An unset stop is shown empty.
                control.Init(new DmiSetup { Start = 1500, StartDmiMode = DmiMode.Auto });
                var startTextBox = (TextBox)control.Controls["startTextBox"];
                var stopTextBox = (TextBox)control.Controls["stopTextBox"];
                Assert.Equal("1.5", startTextBox.Text);
                Assert.Equal("", stopTextBox.Text);

                var setup = new DmiSetup();
                // A comma decimal separator is accepted: 2,25 km becomes 2250 m.
                stopTextBox.Text = "2,25";
                control.GetDmiSetup(setup);
                Assert.Equal(1500, setup.Start);
                Assert.Equal(2250, setup.Stop);
                Assert.Equal(DmiMode.Auto, setup.StartDmiMode);
                // The stop mode comes back Manual, while the start keeps the Auto given to Init.
                Assert.Equal(DmiMode.Manual, setup.StopDmiMode);

                // a start that is not a number is NaN, which the new-file dialogs refuse
                startTextBox.Text = "x";
                control.GetDmiSetup(setup);
                Assert.True(double.IsNaN(setup.Start));
            }
        }
    }
}
