/*
 * Entry point of the Monitor program: it names the app, starts the app layer and then the applet,
 * and runs the applet's window until the program exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Applets
{
    public static class Program
    {
        public static MonitorApplet Applet;

        [STAThread]
        static void Main( string[] args )
        {
            App.Identity = "Monitor";
            App.DataBaseName = "Monitor";
            if( App.MainStart( args, true ) == false )
            {
                Application.Exit();
                return;
            }

            Applet = new MonitorApplet();
            Applet.MainStart();
            Application.Run( MonitorApplet.Display );
        }

        /// <summary>
        /// The applet invokes this on the window's thread when Control exits; the applet is stopped
        /// before the app layer.
        /// </summary>
        public static void MainExit()
        {
            Applet.MainStop();
            Thread.Sleep( 100 );
            App.MainStop();
            Application.Exit();
        }
    }
}
