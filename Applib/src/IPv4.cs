/*
 * Holds fixed IPv4 address strings, all on the 192.168.1.x subnet, and one port number, as
 * compile-time constants.
 */
namespace Applets
{
    /// <summary>
    /// Const values are copied into each calling assembly at compile time, so changing one needs
    /// those callers rebuilt.
    /// </summary>
    public class IPv4
    {
        public const string Rsp3 = "192.168.1.3";
        public const string Rsp4 = "192.168.1.4";
        public const string RptDaq = "192.168.1.6";
        public const string Fpio = "192.168.1.7";
        public const string Fdaq = "192.168.1.8";
        /// <summary>
        /// This is the only port here; nothing in this class pairs it with an address.
        /// </summary>
        public const int FdaqListenPort = 15908;
        public const string Fps = "192.168.1.9";
        public const string Gocator = "192.168.1.10";
        public const string Cp15 = "192.168.1.15";
        public const string FwdCal = "192.168.1.16";
        public const string TPAux = "192.168.1.17";
        public const string Norlavik = "192.168.1.18";
        public const string Gps = "192.168.1.19";
        public const string Park = "192.168.1.20";
    }
}
