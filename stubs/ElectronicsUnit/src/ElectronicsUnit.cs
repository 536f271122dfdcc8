// Stand-in for the vehicle's electronics units (DPU/RSP3, EPU/RSP4, CP15, FDAQ, FPIO, FPS600, AUX,
// PARK, RPTDAQ, VCU), which sit on the units' network at <network>N and talk to Control: each
// listens on TCP 159NN, answers Control's "/DDC" with its IDENTITY line and sends its inputs every
// second. DPU, EPU and CP15 also announce their identity over UDP (from 15920+N to Control's
// 15940+N), and the VCU sends from UDP 30000 to Control's 15961. A unit started in its boot loader
// (BOOT) takes a main program by DFTP (DFTP, DHEX lines, answered with the byte sum DCHK), keeps
// it under <ELECTRONICS_FILES>/<unit>/<drive>/ and runs it after CTRL REBOOT.
//
//   mono ElectronicsUnit.exe UNIT[=VERSION][:BOOT] ...      e.g. DPU=9.2 EPU:BOOT FDAQ VCU
//
// ELECTRONICS_NETWORK (default 127.0.0.) is the units' network, ELECTRONICS_CONTROL (default
// 127.0.0.1) Control's address on it, ELECTRONICS_FILES (default the working folder) where the
// transferred files go.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ElectronicsUnit
{
    public class Unit
    {
        static readonly string Network = Environment.GetEnvironmentVariable("ELECTRONICS_NETWORK") ?? "127.0.0.";
        static readonly string Control = Environment.GetEnvironmentVariable("ELECTRONICS_CONTROL") ?? "127.0.0.1";
        static readonly string Files = Environment.GetEnvironmentVariable("ELECTRONICS_FILES") ?? ".";

        // name, number, identity, boot identity (units with a boot loader announce over UDP)
        static readonly string[,] Units =
        {
            { "DPU", "3", "RSP3", "RSP3BOOT" }, { "EPU", "4", "RSP4", "RSP4BOOT" }, { "RPTDAQ", "6", "RPTDAQ", "" },
            { "FPIO", "7", "FPIO", "" }, { "FDAQ", "8", "FDAQ", "" }, { "FPS600", "9", "FPS600", "" },
            { "CP15", "15", "CP15", "CP15SHOE" }, { "AUX", "17", "AUX", "" }, { "PARK", "20", "PARK", "" },
            { "VCU", "21", "VCU", "" },
        };

        readonly string name, identity, bootIdentity, version;
        readonly int number;
        bool boot;
        byte[] received;
        string receivedName;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;

        Unit(string spec)
        {
            boot = spec.EndsWith(":BOOT", StringComparison.OrdinalIgnoreCase);
            if (boot) spec = spec.Substring(0, spec.Length - 5);
            string[] parts = spec.Split('=');
            name = parts[0].ToUpperInvariant();
            version = parts.Length > 1 ? parts[1] : "9.0";
            for (int i = 0; i < Units.GetLength(0); i++)
            {
                if (Units[i, 0] != name) continue;
                number = int.Parse(Units[i, 1]);
                identity = Units[i, 2];
                bootIdentity = Units[i, 3];
            }
            if (number == 0) throw new ArgumentException("no such unit: " + name);
            if (bootIdentity == "") boot = false;
        }

        string Address { get { return Network + number; } }

        /// <summary>What the unit says who it is: its main program, or its boot loader</summary>
        string IdentityLine()
        {
            string serial = "SN" + number.ToString("D4");
            if (boot) return bootIdentity + " 1 7.0 " + serial;
            return "IDENTITY " + identity + " 1 " + version + " " + serial;
        }

        void Start()
        {
            if (name == "VCU")
            {
                new Thread(() => Announce(30000, 15961)) { IsBackground = true }.Start();
                new Thread(() => Listen(15941)) { IsBackground = true }.Start();
                return;
            }
            if (bootIdentity != "")
                new Thread(() => Announce(15920 + number, 15940 + number)) { IsBackground = true }.Start();
            listener = new TcpListener(IPAddress.Parse(Address), 15900 + number);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            Console.WriteLine("{0} at {1}:{2} {3}", name, Address, 15900 + number, IdentityLine());
        }

        void Announce(int localPort, int controlPort)
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse(Address), localPort)))
            {
                while (true)
                {
                    byte[] line = Encoding.ASCII.GetBytes(IdentityLine() + "\r\n");
                    udp.Send(line, line.Length, Control, controlPort);
                    Thread.Sleep(1000);
                }
            }
        }

        void Listen(int port)
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse(Address), port)))
            {
                IPEndPoint from = null;
                while (true)
                    Console.WriteLine("{0} <- {1}", name, Encoding.ASCII.GetString(udp.Receive(ref from)).TrimEnd());
            }
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                lock (clients) clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Send(TcpClient client, string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            lock (client) client.GetStream().Write(bytes, 0, bytes.Length);
        }

        void Serve(TcpClient client)
        {
            Timer inputs = new Timer(o => { try { Send(client, "INPUTS FAST 0"); } catch { } }, null, 1000, 1000);
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                string line;
                long length = 0;
                MemoryStream file = null;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0) continue;
                    Console.WriteLine("{0} <- {1}", name, line.Length > 60 ? line.Substring(0, 60) + "..." : line);
                    if (words[0] == "/DDC")
                        Send(client, IdentityLine());
                    else if (words[0] == "DFTP" && words.Length == 3)
                    {
                        length = long.Parse(words[1], CultureInfo.InvariantCulture);
                        receivedName = words[2];
                        file = new MemoryStream();
                    }
                    else if (words[0] == "DHEX" && words.Length == 3 && file != null)
                    {
                        for (int i = 0; i + 1 < words[2].Length; i += 2)
                            file.WriteByte(byte.Parse(words[2].Substring(i, 2), NumberStyles.HexNumber));
                        if (file.Length >= length)
                        {
                            received = file.ToArray();
                            int sum = 0;
                            foreach (byte b in received) sum += b;
                            Send(client, "DCHK " + sum);
                            file = null;
                        }
                    }
                    else if (line.StartsWith("CTRL EXIT"))
                        Send(client, "ACK CTRL EXIT");
                    else if (line.StartsWith("CTRL REBOOT"))
                    {
                        Reboot();
                        return;
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                inputs.Dispose();
                lock (clients) clients.Remove(client);
                client.Close();
            }
        }

        /// <summary>
        /// A boot loader that took a main program keeps it and comes back running it; the links
        /// drop while the unit restarts.
        /// </summary>
        void Reboot()
        {
            if (received != null)
            {
                // "H:\RSP3MAIN.EXE" goes to <files>/<unit>/H/RSP3MAIN.EXE
                string path = Path.Combine(Files, name, receivedName.Replace(":", "").Replace('\\', '/'));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, received);
                Console.WriteLine("{0} kept {1} bytes in {2}", name, received.Length, path);
                boot = false;
                received = null;
            }
            listener.Stop();
            lock (clients)
                foreach (TcpClient c in clients.ToArray()) c.Close();
            Thread.Sleep(1000);
            listener = new TcpListener(IPAddress.Parse(Address), 15900 + number);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            Console.WriteLine("{0} restarted: {1}", name, IdentityLine());
        }

        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: ElectronicsUnit.exe UNIT[=VERSION][:BOOT] ...");
                return;
            }
            foreach (string spec in args)
                new Unit(spec).Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
