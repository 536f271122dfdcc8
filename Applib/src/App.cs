/*
 * Holds the program's shared state in static fields and runs its start and stop. MainStart parses
 * the arguments and reopens the log under a name built from Identity and the instance number. It
 * then copies missing templates, opens the program database and builds the equipment and text
 * databases and the Poster. When connect is true it also reads the hub address from the database
 * and starts a connect to ControlPort. MainStop disposes the message client, closes the encoder
 * port and the three databases, then reopens the log with an empty name; Identity and DataBaseName
 * are read by MainStart, so they must be set before it runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The program as a whole: who it is, where it lives, its databases, devices and shared
    /// windows. MainStart reads the launch arguments, opens the log and the databases and, for a
    /// program that talks to Control, connects to Control's message hub.
    /// </summary>
    public static class App
    {
        public const int ControlPort = 15959;

        public static string Identity = "";
        public static string DataBaseName = "";
        public static AppRole AppRole = AppRole.Applet;
        /// <summary>
        /// Taken from the assembly that holds App, which need not be the entry assembly.
        /// </summary>
        public static string StartupPath = Path.GetDirectoryName(typeof(App).Assembly.Location);
        public static string BaseDirectory = SyvoVio.Util.LocalPath(@"C:\Evredor\Elements");
        public static bool ExitFlag = false;
        public static bool RestartFlag = false;
        /// <summary>Set when the program's database was made by this start</summary>
        public static bool Virgin = false;
        public static bool RunningInVisualStudio = System.Diagnostics.Debugger.IsAttached;
        public static Encoding MessageEncoding = Encoding.Default;
        public static Icon Icon = SystemIcons.Application;
        /// <summary>
        /// Falls back to this library when there is no managed entry assembly.
        /// </summary>
        public static Assembly ApplicationAssembly = Assembly.GetEntryAssembly() ?? typeof(App).Assembly;
        public static DateTime AppStartTime = DateTime.Now;
        /// <summary>Address of Control's message hub, a setting of the program's database</summary>
        public static string ControlAddress = "127.0.0.1";

        public static DataBaseApp DataBase;
        public static DataBaseEquipment DataBaseEquipment;
        public static DataBaseText DataBaseText;
        public static Devices Devices = new Devices();
        public static Poster Poster;
        public static EncoderInterface EncoderInterface;

        public static bool MainStart(string[] args, bool connect)
        {
            // Reset here so the time reflects this start, not when the class was first touched.
            AppStartTime = DateTime.Now;
            Command.Parse(args);
            // Only instance 2 or higher adds a suffix: AppletInstance 3 gives the log
            // Identity3.dtlog and the database DataBaseName3.mdb, while 0 or 1 leaves both names
            // bare.
            string instance = Command.AppletInstance > 1 ? Command.AppletInstance.ToString() : "";
            SyvoVio.Logger.I.Reopen(BaseDirectory + @"\" + Identity + instance + ".dtlog");
            SyvoVio.Logger.I.Write("{0} {1} start {2}", Identity, ApplicationAssembly.GetName().Version, string.Join(" ", args));
            try
            {
                Icon = Icon.ExtractAssociatedIcon(ApplicationAssembly.Location);
            }
            catch (Exception ex)
            {
                IgnoreException(ex, "Icon");
            }
            PutTemplates(Path.Combine(StartupPath, "Evredor"), SyvoVio.Util.LocalPath(@"C:\Evredor"));

            // A DataBase, or an MDBName, assigned before MainStart is kept; only a null object or
            // an empty name gets the default.
            if (DataBase == null)
                DataBase = new DataBaseApp();
            if (DataBase.MDBName == "")
                DataBase.MDBName = SyvoVio.Util.LocalPath(BaseDirectory + @"\MDB\" + DataBaseName + instance + ".mdb");
            // Tested before Open, so it records whether the file existed when this start began.
            Virgin = !File.Exists(DataBase.MDBName);
            if (!DataBase.Open())
            {
                SyvoVio.Logger.I.WriteError("Database {0} does not open", DataBase.MDBName);
                // Returns before the other databases, the Poster and the hub connection are made.
                return false;
            }
            DataBaseEquipment = new DataBaseEquipment();
            DataBaseText = new DataBaseText();
            Poster = new Poster();

            if (connect)
            {
                // The current address is passed to LoadString along with the App section and
                // ControlAddress key, and the field takes whatever it returns.
                ControlAddress = DataBase.LoadString("App", "ControlAddress", ControlAddress);
                Messages.Client = new AppletSocketClient(ProtocolType.Tcp, 65536);
                // The connect is asynchronous, so MainStart returns true without waiting for the
                // hub.
                Messages.Client.AsyncConnect(ControlAddress, ControlPort, "");
            }
            return true;
        }

        public static void MainStop()
        {
            // The client only exists when MainStart ran with connect, hence the null check.
            if (Messages.Client != null)
            {
                Messages.Client.Dispose();
                Messages.Client = null;
            }
            if (EncoderInterface != null)
                EncoderInterface.ClosePort();
            DataBase.Close();
            DataBaseEquipment.Close();
            DataBaseText.Close();
            SyvoVio.Logger.I.Write("{0} stop", Identity);
            SyvoVio.Logger.I.Reopen("");
        }

        public static void IgnoreException(Exception ex, string where)
        {
            SyvoVio.Logger.I.WriteDebug("{0}: {1} ignored", where, ex.Message);
        }

        /// <summary>
        /// The database templates the installation keeps under C:\Evredor ship beside the program
        /// (Evredor\...); any that is missing is put in place.
        /// </summary>
        private static void PutTemplates(string source, string target)
        {
            if (!Directory.Exists(source))
                return;
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // With source D:\P\Evredor and file D:\P\Evredor\MDB\a.mdb, the relative part
                // MDB\a.mdb is joined to target; an existing file there is left untouched.
                string destination = Path.Combine(target, file.Substring(source.Length + 1));
                if (File.Exists(destination))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(destination));
                File.Copy(file, destination);
            }
        }
    }
}
