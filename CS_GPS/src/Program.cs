using System;
using System.Threading;
using System.Windows.Forms;

namespace Applets
{
    public static class Program
    {
        public static GPSApplet Applet;

        [STAThread]
        static void Main(string[] args)
        {
            App.Identity = "GPS";
            App.DataBaseName = "GPS";

            if (!App.MainStart(args, true))
            {
                Application.Exit();
                return;
            }
            // The GPS applet of the main computer owns the receiver; a second computer's applet
            // only listens.
            if (!Command.SecondaryComputer) App.AppRole = AppRole.Client;

            Applet = new GPSApplet();
            Applet.MainStart();

            // The message loop lasts as long as Display is open.
            Application.Run(GPSApplet.Display);
        }

        public static void MainExit()
        {
            Applet.MainStop();
            // This short pause lets the applet finish stopping before the application stops.
            Thread.Sleep(100);
            App.MainStop();

            Application.Exit();
        }
    }
}
