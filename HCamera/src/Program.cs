using System;
using System.Threading;
using System.Windows.Forms;

namespace Applets
{
    public static class Program
    {
        public static HCameraApplet Applet;

        [STAThread]
        static void Main(string[] args)
        {
            App.Identity = "HCamera";
            App.DataBaseName = "HCamera";

            if (!App.MainStart(args, true))
            {
                Application.Exit();
                return;
            }

            Applet = new HCameraApplet();
            Applet.MainStart();

            // The message loop lasts as long as Display is open.
            Application.Run(HCameraApplet.Display);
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
