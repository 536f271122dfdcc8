using System;
using System.Threading;
using System.Windows.Forms;

namespace Applets
{
    public static class Program
    {
        public static PELTATIAApplet Applet;
        // Folder of the sensor libraries, where a calibration file may lie beside them
        public static string DLLPath = App.StartupPath;

        [STAThread]
        static void Main(string[] args)
        {
            App.Identity = "PELTATIA";
            App.DataBaseName = "PELTATIA";

            if (!App.MainStart(args, true))
            {
                Application.Exit();
                return;
            }

            // The encoder box is the PELTATIA station and fire control; its port is opened only
            // when a COM port is set.
            EncoderParameters.Load();
            App.EncoderInterface = new EncoderInterface();

            Applet = new PELTATIAApplet();
            Applet.MainStart();

            // The message loop lasts as long as Display is open.
            Application.Run(PELTATIAApplet.Display);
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
