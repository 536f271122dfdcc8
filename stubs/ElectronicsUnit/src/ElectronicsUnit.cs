// Stand-in for the vehicle's electronics units (DPU/RSP3, EPU/RSP4, CP15, FDAQ, FPIO, FPS600, AUX,
// PARK, RPTDAQ, RPTDIO, VCU), which sit on the units' network at <network>N and talk to Control
// and RptMain: each listens on TCP 159NN, answers a client's "/DDC" with its IDENTITY line and
// sends its inputs every second. RPTDAQ, told "RPTDAQPARA frequency divisor bits", streams the
// samples of its sensors on a beam of a moving vehicle to that client (DATA lines, see
// DaqSample); it takes GYRO POWER 1|0 and RESET COUNTERS. RPTDIO reports its 10 inputs and 10
// outputs (INPUTS FAST, OUTPUTS) and sets an output on "OUTPUT SET pin 1|0 ms" (for ms
// milliseconds where ms is not 0); its inputs 1-4 are wired to outputs 1-4, input 5 is a switch
// that changes every 2 s. DPU, EPU and CP15 also announce their identity over UDP (from 15920+N
// to Control's 15940+N), and the VCU sends from UDP 30000 to Control's 15961. A unit started in its boot loader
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
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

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
            { "VCU", "21", "VCU", "" }, { "RPTDIO", "22", "RPTDIO", "" },
        };

        readonly string name, identity, bootIdentity, version;
        readonly int number;
        bool boot;
        byte[] received;
        string receivedName;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly Random noise = new Random();
        bool gyroPower = true;
        long samples;
        double countersReset;
        readonly char[] outputs = "0000000000".ToCharArray();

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
            Timer inputs = new Timer(o => { try { Send(client, InputsLine()); } catch { } }, null, 1000, 1000);
            double rate = 0;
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
                    else if (words[0] == "RPTDAQPARA" && name == "RPTDAQ" && words.Length == 3)
                    {
                        string[] para = (words[1] + " " + words[2]).Split(' ');
                        bool streaming = rate > 0;
                        rate = double.Parse(para[0], CultureInfo.InvariantCulture) / double.Parse(para[1], CultureInfo.InvariantCulture);
                        Send(client, line.Trim());
                        if (!streaming)
                            new Thread(() => Stream(client, () => rate)) { IsBackground = true }.Start();
                    }
                    else if (line.StartsWith("GYRO POWER ") && name == "RPTDAQ")
                        gyroPower = line.Trim().EndsWith("1");
                    else if (line.StartsWith("RESET COUNTERS") && name == "RPTDAQ")
                    {
                        samples = 0;
                        countersReset = clock.Elapsed.TotalSeconds;
                    }
                    else if (line.StartsWith("OUTPUT SET ") && name == "RPTDIO" && words.Length == 3)
                    {
                        string[] set = words[2].Split(' ');
                        int pin = int.Parse(set[0]) - 1;
                        SetOutput(pin, set[1] == "1" ? '1' : '0');
                        int ms = set.Length > 2 ? int.Parse(set[2]) : 0;
                        if (ms > 0)
                            Task.Delay(ms).ContinueWith(o => SetOutput(pin, set[1] == "1" ? '0' : '1'));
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

        string InputsLine()
        {
            if (name != "RPTDIO")
                return "INPUTS FAST 0";
            lock (outputs)
            {
                char[] inputs = "0000000000".ToCharArray();
                Array.Copy(outputs, inputs, 4);
                inputs[4] = clock.ElapsedMilliseconds / 2000 % 2 == 0 ? '0' : '1';
                return "INPUTS FAST " + new string(inputs) + "\r\nOUTPUTS " + new string(outputs);
            }
        }

        void SetOutput(int pin, char state)
        {
            string line;
            lock (outputs)
            {
                outputs[pin] = state;
                line = InputsLine();
            }
            lock (clients)
                foreach (TcpClient c in clients.ToArray())
                    try { Send(c, line); } catch { }
        }

        /// <summary>Sends the samples due at rate() per second until the client goes</summary>
        void Stream(TcpClient client, Func<double> rate)
        {
            double start = clock.Elapsed.TotalSeconds, lastRate = rate();
            long sent = 0;
            try
            {
                while (true)
                {
                    Thread.Sleep(10);
                    double now = clock.Elapsed.TotalSeconds;
                    if (rate() != lastRate)
                    {
                        lastRate = rate();
                        start = now;
                        sent = 0;
                    }
                    StringBuilder lines = new StringBuilder();
                    for (; sent < (long)((now - start) * lastRate); sent++)
                        lines.Append(DaqSample(start + sent / lastRate)).Append("\r\n");
                    if (lines.Length > 0)
                        Send(client, lines.ToString(0, lines.Length - 2));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// "DATA sample gyro gyro2" (rad/s) and the sensors in the order of RptMain's SensorData:
        /// accelerometers on the beam rear, middle and front (x, y, z) and at the right and left
        /// wheel, load cells right and left, counts of 1 mm/s2 or 1 N about 32768 and 20000; IR
        /// temperature in C; Kistler force sensors 1-4 and their zero references 1-4 in counts
        /// about 2048; air temperatures at the beam rear, middle, front, at the ceiling and
        /// outside, board temperature in C, 3V3 and 5V supplies in V; digital inputs (bit 0 photo
        /// cell, 4 gyro power, 5 measuring); right and left encoder (1 mm) since RESET COUNTERS;
        /// battery in mV counts and a spare analog input.
        /// </summary>
        string DaqSample(double t)
        {
            Func<double, double> n = a => { lock (noise) return a * (noise.NextDouble() - 0.5); };
            Func<double, double, double> wave = (hz, phase) => Math.Sin(2 * Math.PI * hz * t + phase);
            List<double> v = new List<double>();
            for (int i = 0; i < 3; i++)
            {
                v.Add(32768 + 300 * wave(1.3, i) + n(50));
                v.Add(32768 + 200 * wave(0.7, i) + n(50));
                v.Add(32768 + 9810 + 800 * wave(2.1, i) + n(80));
            }
            v.Add(32768 + 2000 * wave(8, 0) + n(200));
            v.Add(32768 + 2000 * wave(8, 1) + n(200));
            v.Add(20000 + 500 * wave(1.7, 0) + n(20));
            v.Add(20000 + 500 * wave(1.7, 0.5) + n(20));
            v.Add(21.5 + 1.5 * Math.Sin(t / 120));
            for (int i = 0; i < 4; i++)
                v.Add(2048 + 300 * wave(3, i) + n(10));
            for (int i = 0; i < 4; i++)
                v.Add(2048 + n(4));
            for (int i = 0; i < 5; i++)
                v.Add(19 + i + 0.5 * Math.Sin(t / 300 + i));
            v.Add(38 + 0.5 * Math.Sin(t / 300));
            v.Add(3.3 + n(0.02));
            v.Add(5.02 + n(0.02));
            v.Add((t % 10 < 0.05 ? 1 : 0) | (gyroPower ? 0x10 : 0) | 0x20);
            v.Add(Math.Floor((t - countersReset) * 20000));
            v.Add(Math.Floor((t - countersReset) * 19960));
            v.Add(26800 - t / 30 + n(20));
            v.Add(n(10));
            double gyro = gyroPower ? 0.003 * wave(0.125, 0) + n(0.001) : 0;
            double gyro2 = gyroPower ? 0.003 * wave(0.125, 0.1) + n(0.001) : 0;
            StringBuilder line = new StringBuilder("DATA " + Interlocked.Increment(ref samples));
            foreach (double x in new[] { gyro, gyro2 }.Concat(v))
                line.Append(' ').Append(x.ToString("G7", CultureInfo.InvariantCulture));
            return line.ToString();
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
