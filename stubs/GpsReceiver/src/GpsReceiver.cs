// Stand-in for the vehicle's GPS receiver, which the GPS applet reads on a serial port or over TCP.
// It drives a simulated vehicle along a winding, hilly road and sends what a receiver sends: NMEA
// 0183 GGA and RMC sentences of the vehicle's position, height, speed and course, several times a
// second. On TCP every client gets them (as GpsDevice.TCPIP/ListenPort, default 127.0.0.1:15919);
// on a pseudo-terminal they go to the master side and the slave is linked at the path given, to be
// opened as the applet's serial port.
// Usage: mono GpsReceiver.exe [tcp:<address>:<port> | pty:<link>] [km/h] [fixes per second]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace GpsReceiver
{
    public static class Program
    {
        const double MetresPerDegree = 111320;
        static readonly List<TcpClient> Clients = new List<TcpClient>();
        static int Master = -1;

        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        public static void Main(string[] args)
        {
            string where = args.Length > 0 ? args[0] : "tcp:127.0.0.1:15919";
            double speed = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 60;
            double rate = args.Length > 2 ? double.Parse(args[2], CultureInfo.InvariantCulture) : 5;
            if (where.StartsWith("pty:"))
                OpenPty(where.Substring(4));
            else
                Listen(where.Substring(4));

            // The road: heading swings around north-east, the ground rolls by up to 20 m.
            double lat = 46.95, lon = 7.45, distance = 0;
            DateTime last = DateTime.UtcNow;
            while (true)
            {
                Thread.Sleep((int)(1000 / rate));
                DateTime now = DateTime.UtcNow;
                double step = speed / 3.6 * (now - last).TotalSeconds;
                last = now;
                double course = 45 + 40 * Math.Sin(distance / 700);
                distance += step;
                lat += step * Math.Cos(course * Math.PI / 180) / MetresPerDegree;
                lon += step * Math.Sin(course * Math.PI / 180) / (MetresPerDegree * Math.Cos(lat * Math.PI / 180));
                double height = 540 + 15 * Math.Sin(2 * Math.PI * distance / 1500) + 5 * Math.Sin(2 * Math.PI * distance / 400);
                string time = now.ToString("HHmmss.ff", CultureInfo.InvariantCulture);
                string position = Angle(lat, 2) + (lat >= 0 ? ",N," : ",S,") + Angle(lon, 3) + (lon >= 0 ? ",E" : ",W");
                Send(Sentence(string.Format(CultureInfo.InvariantCulture, "GPGGA,{0},{1},2,09,0.9,{2:0.00},M,48.0,M,1.0,0001", time, position, height)));
                Send(Sentence(string.Format(CultureInfo.InvariantCulture, "GPRMC,{0},A,{1},{2:0.00},{3:0.0},{4},,,D", time, position, speed / 1.852, course, now.ToString("ddMMyy"))));
            }
        }

        /// <summary>Degrees as NMEA's (d)ddmm.mmmmm</summary>
        static string Angle(double degrees, int digits)
        {
            degrees = Math.Abs(degrees);
            int whole = (int)degrees;
            return whole.ToString(new string('0', digits)) + ((degrees - whole) * 60).ToString("00.00000", CultureInfo.InvariantCulture);
        }

        static string Sentence(string body)
        {
            int sum = 0;
            foreach (char c in body) sum ^= c;
            return "$" + body + "*" + sum.ToString("X2") + "\r\n";
        }

        static void Listen(string endPoint)
        {
            int colon = endPoint.LastIndexOf(':');
            TcpListener listener = new TcpListener(IPAddress.Parse(endPoint.Substring(0, colon)), int.Parse(endPoint.Substring(colon + 1)));
            listener.Start();
            Console.WriteLine("GPS receiver on tcp {0}", endPoint);
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Console.WriteLine("client {0}", client.Client.RemoteEndPoint);
                    lock (Clients) Clients.Add(client);
                }
            }) { IsBackground = true }.Start();
        }

        static void OpenPty(string link)
        {
            // O_RDWR | O_NOCTTY | O_NONBLOCK: sentences nobody reads are dropped, not queued.
            Master = open("/dev/ptmx", 0x2 | 0x100 | 0x800);
            if (Master < 0 || grantpt(Master) != 0 || unlockpt(Master) != 0)
                throw new IOException("no pseudo-terminal: error " + Marshal.GetLastWin32Error());
            string slave = Marshal.PtrToStringAnsi(ptsname(Master));
            File.Delete(link);
            symlink(slave, link);
            Console.WriteLine("GPS receiver on {0} ({1})", link, slave);
        }

        static void Send(string sentence)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(sentence);
            if (Master >= 0)
                write(Master, bytes, (IntPtr)bytes.Length);
            lock (Clients)
            {
                foreach (TcpClient client in Clients.ToArray())
                {
                    try
                    {
                        client.GetStream().Write(bytes, 0, bytes.Length);
                    }
                    catch (Exception)
                    {
                        Clients.Remove(client);
                        client.Close();
                    }
                }
            }
        }
    }
}
