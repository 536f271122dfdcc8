// Stand-in for the Euclid sensors on the units' network, which RptMain's Euclid panel finds and
// sets over UDP (see RptMain's EuclidUdp for the packets). Each sensor has its own address and
// answers there on UDP 15851; all of them hear the discovery port 15850 at the network's
// broadcast address <network>255. They measure temperature, alignment and acceleration of a
// beam; the first one is the master, whose laser line switches the lasers.
//
//   mono Euclid.exe [SERIAL@N ...]          default C004@41 C005@42 C002@43 C006@44
//
// ELECTRONICS_NETWORK (default 127.0.0.) is the network.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Euclid
{
    public class Sensor
    {
        public const int DiscoverPort = 15850, CommandPort = 15851;

        public readonly string Serial;
        public readonly int Id;
        public readonly bool Master;
        public IPAddress Address;
        public int NetworkType;
        public bool Laser;
        UdpClient udp;
        uint count;
        readonly Random noise = new Random();

        public Sensor(string serial, int id, IPAddress address, bool master)
        {
            Serial = serial;
            Id = id;
            Master = master;
            Bind(address);
        }

        void Bind(IPAddress address)
        {
            udp?.Close();
            Address = address;
            udp = new UdpClient(new IPEndPoint(address, CommandPort));
            UdpClient mine = udp;
            new Thread(() => Serve(mine)) { IsBackground = true }.Start();
        }

        void Send(UdpClient from, IPEndPoint to, string text)
        {
            byte[] packet = Encoding.ASCII.GetBytes(text);
            from.Send(packet, packet.Length, to);
        }

        public void Discovered(IPEndPoint to)
        {
            Send(udp, to, string.Format("DISCOVERED {0} {1} {2} {3}", Serial, Id, Address, NetworkType));
        }

        /// <summary>A new static address; the sensor says so from there</summary>
        public void SetAddress(IPAddress address, IPEndPoint to)
        {
            Console.WriteLine("{0}: {1} -> {2}", Serial, Address, address);
            Bind(address);
            NetworkType = 1;
            Discovered(to);
        }

        void Serve(UdpClient mine)
        {
            IPEndPoint from = null;
            while (true)
            {
                string command;
                try { command = Encoding.ASCII.GetString(mine.Receive(ref from)).Trim(); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                if (command == "GETSETUP")
                    Send(mine, from, string.Format("SETUP {0} 1 {1} {2}", Serial, Master ? 1 : 0, Laser ? 1 : 0));
                else if (command == "GETMONITOR")
                    Send(mine, from, "MONITOR " + Serial + " " + Row());
                else if (command.StartsWith("LASER ") && Master)
                {
                    Laser = command.EndsWith("1");
                    Console.WriteLine("{0}: laser {1}", Serial, Laser ? "on" : "off");
                }
            }
        }

        public void Close()
        {
            udp.Close();
        }

        /// <summary>sensorID,alignX,alignY,temperature,accX,accY,accZ,count,status,sync,syncValue,timestamp</summary>
        string Row()
        {
            double t = DateTime.UtcNow.TimeOfDay.TotalSeconds;
            lock (noise)
                return string.Format(CultureInfo.InvariantCulture, "{0},{1:F4},{2:F4},{3:F2},{4:F3},{5:F3},{6:F3},{7},0,0,0,{8}",
                    Id, 0.02 * Math.Sin(t / 60 + Id), 0.01 * Math.Cos(t / 45 + Id), 24 + Id * 0.3 + 0.5 * Math.Sin(t / 600),
                    0.05 * (noise.NextDouble() - 0.5), 0.05 * (noise.NextDouble() - 0.5), 9.81 + 0.1 * (noise.NextDouble() - 0.5),
                    ++count, (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds);
        }
    }

    public class Sensors : IDisposable
    {
        public readonly List<Sensor> All = new List<Sensor>();
        readonly UdpClient discovery;

        public Sensors(string network, params string[] specs)
        {
            if (specs.Length == 0)
                specs = new[] { "C004@41", "C005@42", "C002@43", "C006@44" };
            foreach (string spec in specs)
            {
                string[] parts = spec.Split('@');
                All.Add(new Sensor(parts[0], All.Count + 1, IPAddress.Parse(network + parts[1]), All.Count == 0));
            }
            discovery = new UdpClient(new IPEndPoint(IPAddress.Parse(network + "255"), Sensor.DiscoverPort));
            new Thread(Discovery) { IsBackground = true }.Start();
        }

        void Discovery()
        {
            IPEndPoint from = null;
            while (true)
            {
                string[] words;
                try { words = Encoding.ASCII.GetString(discovery.Receive(ref from)).Trim().Split(' '); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                if (words[0] == "DISCOVER")
                    foreach (Sensor sensor in All)
                        sensor.Discovered(from);
                else if (words[0] == "SETIP" && words.Length == 4)
                    All.FirstOrDefault(p => p.Serial == words[1])?.SetAddress(IPAddress.Parse(words[2]), from);
            }
        }

        public void Dispose()
        {
            discovery.Close();
            foreach (Sensor sensor in All)
                sensor.Close();
        }

        public static void Main(string[] args)
        {
            string network = Environment.GetEnvironmentVariable("ELECTRONICS_NETWORK") ?? "127.0.0.";
            var sensors = new Sensors(network, args);
            foreach (Sensor sensor in sensors.All)
                Console.WriteLine("Euclid {0} at {1}:{2}{3}", sensor.Serial, sensor.Address, Sensor.CommandPort, sensor.Master ? " (master)" : "");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
