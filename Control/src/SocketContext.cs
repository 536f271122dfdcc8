/*
 * Holds a TCP client with counts of bytes and messages received.
 */
using System.Net.Sockets;

namespace Applets
{
    public class SocketContext
    {
        public TcpClient TcpClient { get; set; }
        public ulong RxBytes { get; set; }
        public ulong RxMessages { get; set; }
    }
}
