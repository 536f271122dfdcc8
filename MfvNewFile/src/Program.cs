/*
 * Entry point of the MfvNewFile applet: it names the app, starts the app layer and then the
 * applet, and runs the New File dialog; MainExit stops them in reverse order.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Applets {
    public static class Program {
        public static MfvApplet Applet;

        [STAThread]
        static void Main(string[] args) {
            App.Identity = "MfvNewFile";
            App.DataBaseName = "MfvNewFile";

            // If the app layer fails to start, no applet is created.
            if (!App.MainStart(args, true)) {
                Application.Exit();
                return;
            }

            Applet = new MfvApplet();
            Applet.MainStart();

            // The message loop lasts as long as the New File dialog is open.
            Application.Run(MfvApplet.Display);
        }

        public static void MainExit() {
            Applet.MainStop();
            Thread.Sleep(100);
            App.MainStop();

            Application.Exit();
        }
    }
}
