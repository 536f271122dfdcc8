using System;
using System.Windows.Forms;
using System.Threading;

using SyvoVio;

namespace Applets
{
    public static class Program
    {
        public static TriggerApplet Applet; // Main form and applet interface

        [STAThread]
        static void Main( string[] args )
        {
            App.Identity = "Trigger";
            App.DataBaseName = "Trigger";
            // On a failed start no applet is created.
            if( App.MainStart( args, true ) == false )
            {
                Application.Exit();  // Get out quik
                return;
            }
            
            Applet = new TriggerApplet( );
            Application.Run( TriggerApplet.Display as Form );
        }

        public static void MainExit()  // Called by TimerForm after startup to terminate this applet
        {
            Applet.MainStop();  // Kill the socket reader thread
            // A short pause after stopping the applet, before the shared framework shuts down.
            Thread.Sleep( 100 );
            App.MainStop();
            Application.Exit();  // This is the normal terminate path
        }
    }
}
