/*
 * Starts the Control applet and shuts it down. Startup blocks a second running instance and
 * initializes the shared App framework with this applet's identity and database name. It then
 * makes sure each hardware folder has its DDB and MDB database files, and runs the ControlApplet's
 * Display form. MainExit is the shutdown path: it stops the applet before the framework, then
 * restarts or exits according to App.RestartFlag.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using DraleTra;

namespace Applets
{
    public static class Program
    {
        /// <summary>
        /// These serials become the MDB file names that CheckFile creates, one per hardware folder.
        /// </summary>
        public static string FwdSerial = "8082-XXX";
        public static string RspSerial = "5051-XXX";
        public static string MfvSerial = "5041-XXX";
        public static string SurveySerial = "4041-XXX";
        public static string RptSerial = "9101-XXX";
        public static string FrictionSerial = "NONE-XXX";

        public static ControlApplet Applet = null;
        [STAThreadAttribute]
        private static void Main(string[] args)
        {
            if (Util.IsApplicationAlreadyRunning()) // This checks to see if two of the DDC applet are running.  It exits the second process if called.
            {
                // Checking a second time after two seconds means an instance that ends within that
                // delay does not block this startup.
                Thread.Sleep(2000);
                if (Util.IsApplicationAlreadyRunning())
                {
                    MessageBox.Show("The DDC application is already running");
                    Application.Exit();
                    return;
                }
            }
            // Identity and database name are set before MainStart; if MainStart returns false, the
            // program ends before any folders, files or windows are created.
            App.Identity = "Control";
            App.DataBaseName = "CS_Control";

             if (!App.MainStart(args, true))
            {
                Application.Exit();
                return;
            }

            // Each folder's DDB\Hardware.ddb is copied from the Survey folder's copy, so that file
            // must already exist for any missing one to be created.
            CheckFile("FwdWin", "Hardware", FwdSerial);
            CheckFile("RspWin", "Hardware", RspSerial);
            CheckFile("Survey", "Hardware", SurveySerial);
            CheckFile("Elements", "FrictionHardWare", FrictionSerial);
            CheckFile("Elements", "MfvHardWare", MfvSerial);
            CheckFile("Elements", "RptHardWare", RptSerial);

            Applet = new ControlApplet();
            Applet.MainStart();
            Application.Run(ControlApplet.Display);
        }

        public static void MainExit()
        {
            // The applet is stopped before the App framework, with a short pause between the two.
            Applet.MainStop();
            Thread.Sleep(100);
            App.MainStop();

            if(App.RestartFlag)
            {
                Application.Restart();
            }
            else
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Creates the folder and its DDB and MDB subfolders under the local path, then copies only
        /// the files that are missing; existing files are never overwritten.
        /// </summary>
        private static void CheckFile(string folder, string source, string destination)
        {
            if (!Directory.Exists(SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder)))
            {
                Directory.CreateDirectory(SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder));
            }

            if (!Directory.Exists(SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder + @"\DDB")))
            {
                Directory.CreateDirectory(SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder + @"\DDB"));
            }
            string dest = SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder + @"\DDB\Hardware.ddb");
            if (!File.Exists(dest))
            {
                File.Copy(SyvoVio.Util.LocalPath(@"C:\Evredor\Survey\DDB\Hardware.ddb"), dest);
            }

            if (!Directory.Exists(SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder + @"\MDB")))
            {
                Directory.CreateDirectory(SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder + @"\MDB"));
            }
            // For example, "FwdWin" with "8082-XXX" gives C:\Evredor\FwdWin\MDB\8082-XXX.MDB.
            dest = SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder + @"\MDB\" + destination + ".MDB");
            if (!File.Exists(dest))
            {
                File.Copy(SyvoVio.Util.LocalPath(@"C:\Evredor\" + folder + @"\DDB\" + source + ".ddb"), dest);
            }
        }
    }
}
