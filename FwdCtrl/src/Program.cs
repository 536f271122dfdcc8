using System;
using System.Threading;
using System.Windows.Forms;

namespace Applets
{
    public static class Program
    {
        public static FwdCtrlApplet Applet; // Main form and applet interface

        [STAThread]
        static void Main(string[] args)
        {
            App.Identity = "FwdCtrl";
            App.DataBaseName = "FwdCtrl";
            // On a failed start no applet is created.
            if (App.MainStart(args, true) == false)
            {
                Application.Exit();
                return;
            }

            Applet = new FwdCtrlApplet();
            Application.Run(FwdCtrlApplet.Display);
        }

        public static void MainExit()  // Called by the display's timer or its owner to terminate this applet
        {
            Applet.MainStop();
            Thread.Sleep(100);
            App.MainStop();
            Application.Exit();
        }
    }
}
