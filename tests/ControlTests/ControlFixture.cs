using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Applets;
using Xunit;

namespace ControlTests
{
    /// <summary>
    /// Control as Program.Main makes it, its display shown: the message hub on 15959 and the units'
    /// clients on the units' network (127.0.0.N). The watchdog's ticks are run by the tests.
    /// </summary>
    public class ControlFixture : IDisposable
    {
        public ControlFixture()
        {
            // Identity and database name must be set before App.MainStart. The applet is created
            // only after it.
            App.Identity = "Control";
            App.DataBaseName = "CS_Control";
            App.MainStart(new string[0], false);
            Program.Applet = new ControlApplet();
            Program.Applet.MainStart();
            ControlApplet.Display.Show();
        }

        public static void Tick()
        {
            // Calls the display's private tick by reflection, so watchdog work runs only when a
            // test asks for it.
            Call("WatchDog_Tick", null, EventArgs.Empty);
        }

        public static void Key(Keys key)
        {
            Call("ControlDisplay_KeyDown", null, new KeyEventArgs(key));
        }

        public static T Control<T>(string name)
        {
            // GetField returns null for an unknown name, so a misspelt name throws here.
            return (T)typeof(ControlDisplay).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ControlApplet.Display);
        }

        static void Call(string method, params object[] args)
        {
            typeof(ControlDisplay).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ControlApplet.Display, args);
        }

        /// <summary>The colour in the middle of a lamp</summary>
        public static Color Lamp(Label led)
        {
            // Assumes lamp images of at least 9 × 9 pixels.
            return ((Bitmap)led.Image).GetPixel(8, 8);
        }

        /// <summary>
        /// Polls every 50 ms. On timeout it returns false instead of throwing, so the caller's
        /// Assert reports it.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        public void Dispose()
        {
            // Shuts down in the reverse order of construction.
            ControlApplet.Display.Close();
            Program.Applet.MainStop();
            App.MainStop();
        }
    }

    /// <summary>
    /// Every test in the "Control" collection shares this one running Control, and those tests do
    /// not run in parallel.
    /// </summary>
    [CollectionDefinition("Control")]
    public class ControlCollection : ICollectionFixture<ControlFixture>
    {
    }
}
