using System;
using System.Text;

namespace Applets
{
    /// <summary>
    /// The launch arguments Control gives an applet:
    /// "&lt;serial&gt; /8 /N:&lt;instance&gt; [/2] [/S] [/H] [/A] /UA|/UD [more] /L:&lt;language&gt;".
    /// /8 makes the messages UTF-8, /S simulation, /H the developer's texts, /UD the developer's
    /// user level; other switches (/2 from a master console among them) are left to the applet.
    /// SecondaryComputer is set by a console that names its master.
    /// </summary>
    public static class Command
    {
        public static bool SimulationMode = false;
        public static bool SecondaryComputer = false;
        public static bool NoFormResize = false;
        public static bool NoFormMove = false;
        public static bool NoExitMenu = false;
        public static string UserLanguage = "English";
        public static int AppletInstance = 1;
        public static UserLevels UserLevel = UserLevels.Operator;

        public static void Parse(string[] args)
        {
            foreach (string arg in args)
            {
                string a = arg.ToUpperInvariant();
                if (!a.StartsWith("/"))
                    SetEquipmentType(arg);
                else if (a == "/8")
                    App.MessageEncoding = Encoding.UTF8;
                else if (a.StartsWith("/N:"))
                    AppletInstance = Util.ToI(arg.Substring(3));
                else if (a == "/S")
                    SimulationMode = true;
                else if (a == "/H")
                    SyvoVio.Logger.I.DeveloperMode = true;
                else if (a == "/UA")
                    UserLevel = UserLevels.Administrator;
                else if (a == "/UD")
                    UserLevel = UserLevels.Evredorer;
                else if (a.StartsWith("/L:"))
                    UserLanguage = arg.Substring(3);
            }
            if (AppletInstance < 1) AppletInstance = 1;
        }

        /// <summary>
        /// The serial number names the equipment database, and its first digits the system:
        /// 80.. FWD, 505. RSP, 504. MFV, 404. Survey, 91.. RPT; a system's name ("Roughness") names it.
        /// </summary>
        public static void SetEquipmentType(string serial)
        {
            Equipment.SerialNumber = serial;
            Equipment.SystemToken = serial;
            Equipment.SystemType = SystemTypeOf(serial);
        }

        public static SystemType SystemTypeOf(string serial)
        {
            if (serial.StartsWith("80")) return SystemType.Fwd;
            if (serial.StartsWith("505")) return SystemType.Rsp;
            if (serial.StartsWith("504")) return SystemType.Mfv;
            if (serial.StartsWith("404")) return SystemType.Survey;
            if (serial.StartsWith("91")) return SystemType.Rpt;
            SystemType named;
            if (Enum.TryParse(serial, true, out named) && Enum.IsDefined(typeof(SystemType), named)) return named;
            return SystemType.Undefined;
        }
    }
}
