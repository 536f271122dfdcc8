using System.Net;
using System.Net.Sockets;

namespace Applets
{
    public static class IPUtil
    {
        /// <summary>
        /// The first IPv4 address of this computer, or the loopback address when it has none.
        /// </summary>
        public static string GetLocalIP()
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork) return address.ToString();
                }
            }
            catch
            {
            }
            return "127.0.0.1";
        }
    }
}
