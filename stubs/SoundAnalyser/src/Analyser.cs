// Stand-in for the sound analyser of the OBSI applet: a two-channel sound-intensity analyser with
// two p-p probes (leading and trailing edge of the test tyre) that the applet runs over TCP with
// samtcp XML commands (<samtcp><cmd>RUN</cmd><messageid>7</messageid>...</samtcp>), each reply
// echoing the command and its message id.
// While a measurement runs it synthesizes the two microphone signals of each probe, 1/8 s at a
// time: a tyre-noise tone in each third-octave band from 500 to 5000 Hz reaching the probe from
// the tyre (its level wandering slowly), a weaker wave from behind and background noise. From the
// signals it computes per band the sound pressure level, the active intensity (cross spectrum of
// the two microphones) with its direction, and the pressure-intensity index. CURRENTDATA sends the
// energy-averaged levels since RUN twice a second until the measurement stops; STOP exports the
// history as text (a title line, then per sample and probe the intensity, pressure and index
// lines) to <folder>/Export/<name>.txt and the measurement folder. A measurement longer than the
// given limit ends by itself, after which STOP gets an error.
// Usage: mono SoundAnalyser.exe [<address>:<port>] [data folder] [longest measurement, s]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SoundAnalyser
{
    public class Analyser : IDisposable
    {
        public static readonly int[] Bands = { 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000 };
        const int Rate = 16384;
        const int BlockSamples = 2048;
        const double Spacing = 0.016;     // m between a probe's microphones
        const double SoundSpeed = 343;
        const double AirDensity = 1.2;
        const double PressureReference = 2e-5;
        const double IntensityReference = 1e-12;

        /// <summary>One block's levels of one probe: intensity (negative when it flows back), pressure, index</summary>
        class Sample
        {
            public double Time;
            public double[] Intensity = new double[Bands.Length];
            public double[] Pressure = new double[Bands.Length];
        }

        class Subscriber
        {
            public Stream Stream;
            public string MessageId;
            public List<XElement> Request;
        }

        readonly TcpListener listener;
        readonly string folder;
        /// <summary>Seconds after which a measurement ends by itself; 0 for no limit</summary>
        public double Longest;
        readonly object sync = new object();
        readonly Random random = new Random();
        readonly double[] wander = new double[Bands.Length * 2];
        readonly List<Sample>[] history = { new List<Sample>(), new List<Sample>() };
        readonly List<Subscriber> subscribers = new List<Subscriber>();
        Thread measuring;
        bool running, disposed;
        string name = "";
        DateTime startTime;
        double elapsed;

        public Analyser(string address, int port, string folder, double longest)
        {
            this.folder = folder;
            Longest = longest;
            Directory.CreateDirectory(Path.Combine(folder, "Export"));
            listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        void Accept()
        {
            while (!disposed)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>Reads commands, each ending with its samtcp end tag</summary>
        void Serve(TcpClient client)
        {
            Stream stream = client.GetStream();
            StringBuilder text = new StringBuilder();
            byte[] buffer = new byte[65536];
            try
            {
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    text.Append(Encoding.UTF8.GetString(buffer, 0, n));
                    int end;
                    while ((end = text.ToString().IndexOf("</samtcp>")) >= 0)
                    {
                        string message = text.ToString(0, end + 9).Trim();
                        text.Remove(0, end + 9);
                        XElement reply;
                        lock (sync)
                            reply = Handle(XElement.Parse(message), stream);
                        Send(stream, reply);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Client: " + ex.Message);
            }
            lock (sync)
                subscribers.RemoveAll(s => s.Stream == stream);
            client.Close();
        }

        static void Send(Stream stream, XElement reply)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting) + "\r\n");
            lock (stream)
                stream.Write(bytes, 0, bytes.Length);
        }

        XElement Handle(XElement command, Stream stream)
        {
            string cmd = ((string)command.Element("cmd") ?? "").ToUpperInvariant();
            string id = (string)command.Element("messageid") ?? "";
            Console.WriteLine("{0} {1}", cmd, id);
            XElement reply = new XElement("samtcp", new XElement("cmd", cmd), new XElement("messageid", id));
            switch (cmd)
            {
                case "CONNECT":
                    reply.Add(new XElement("copyright", "Sound analyser stand-in"), new XElement("harmversion", "1.0"),
                        new XElement("samversion", "1.0"), new XElement("status", "OK"), new XElement("tcpautodisconnecttime", "0"));
                    break;
                case "RUN":
                    if (running)
                        return Error(reply, "measurement running");
                    name = (string)command.Element("measurementname") ?? "";
                    if (name == "")
                        name = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    history[0].Clear();
                    history[1].Clear();
                    elapsed = 0;
                    startTime = DateTime.Now;
                    running = true;
                    measuring = new Thread(Measure) { IsBackground = true };
                    measuring.Start();
                    reply.Add(new XElement("status", "RUNNING"));
                    break;
                case "STOP":
                    if (!running)
                        return Error(reply, "no measurement running");
                    EndMeasurement();
                    reply.Add(new XElement("status", "STOPPED"));
                    break;
                case "STATUS":
                    reply.Add(new XElement("status", running ? "RUNNING" : "STOPPED"), new XElement("starttime", startTime.ToString("s")),
                        new XElement("trigger", "OFF"), new XElement("automaticexport", "OFF"));
                    break;
                case "CURRENTDATA":
                    if (!running)
                        return Error(reply, "no measurement running");
                    Subscriber subscriber = new Subscriber() { Stream = stream, MessageId = id, Request = command.Elements("data").ToList() };
                    subscribers.RemoveAll(s => s.Stream == stream);
                    subscribers.Add(subscriber);
                    return CurrentData(subscriber);
                case "GETMEASUREMENTPATH":
                    reply.Add(new XElement("path", Path.Combine(folder, "Measurements", name)));
                    break;
                case "GETCONFIG":
                    reply.Add(command.Element("setupgroup"), new XElement("config",
                        new XElement("samplerate", Rate), new XElement("blocktime", Num((double)BlockSamples / Rate)),
                        new XElement("bands", string.Join(";", Bands)), new XElement("probespacing", Num(Spacing))));
                    break;
                case "GETEXPORTPATH":
                    reply.Add(new XElement("path", Path.Combine(folder, "Export")));
                    break;
                case "GETTRANSDUCERDB":
                    reply.Add(Transducers());
                    break;
                case "AVAILABLERESULTS":
                    reply.Add(new XElement("results", new XElement("historydata", history[0].Count),
                        new XElement("result", "LEQ_INT"), new XElement("result", "LEQ_SPL"), new XElement("result", "PI")));
                    break;
                case "UILOCK":
                    reply.Add(command.Element("lock"));
                    break;
                default:
                    return Error(reply, "unknown command");
            }
            return reply;
        }

        static XElement Error(XElement reply, string text)
        {
            reply.Add(new XElement("error", text));
            return reply;
        }

        /// <summary>The energy-averaged levels since RUN of the requested channels ("INTOCT;n") and values</summary>
        XElement CurrentData(Subscriber subscriber)
        {
            XElement reply = new XElement("samtcp", new XElement("cmd", "CURRENTDATA"), new XElement("messageid", subscriber.MessageId),
                new XElement("status", running ? "RUNNING" : "STOPPED"), new XElement("time", Num(elapsed)), new XElement("starttime", startTime.ToString("s")));
            foreach (XElement request in subscriber.Request)
            {
                string channel = (string)request.Element("channel") ?? "";
                int probe = channel.EndsWith("2") ? 1 : 0;
                XElement data = new XElement("data", new XElement("channel", channel));
                foreach (string value in ((string)request.Element("value") ?? "").Split(';'))
                {
                    if (value == "LEQ_INT")
                        data.Add(new XElement("valueleqintensity", Levels(Leq(probe, s => s.Intensity, IntensityReference))));
                    else if (value == "LEQ_SPL")
                        data.Add(new XElement("valueleqpressure", Levels(Leq(probe, s => s.Pressure, PressureReference * PressureReference))));
                }
                reply.Add(data);
            }
            return reply;
        }

        double[] Leq(int probe, Func<Sample, double[]> values, double reference)
        {
            double[] sum = new double[Bands.Length];
            foreach (Sample sample in history[probe])
                for (int b = 0; b < Bands.Length; b++)
                    sum[b] += values(sample)[b];
            return sum.Select(s => 10 * Math.Log10(Math.Abs(s) / Math.Max(1, history[probe].Count) / reference)).ToArray();
        }

        static string Levels(double[] levels)
        {
            return string.Join(";", levels.Select(l => l.ToString("0.00", CultureInfo.InvariantCulture)));
        }

        static string Num(double value)
        {
            return value.ToString("0.000", CultureInfo.InvariantCulture);
        }

        /// <summary>Synthesizes and analyses 1/8 s blocks in real time; streams current data twice a second</summary>
        void Measure()
        {
            DateTime next = DateTime.Now;
            int block = 0;
            while (true)
            {
                next = next.AddSeconds((double)BlockSamples / Rate);
                TimeSpan wait = next - DateTime.Now;
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
                lock (sync)
                {
                    if (!running || Thread.CurrentThread != measuring)
                        return;
                    elapsed = (block + 1) * (double)BlockSamples / Rate;
                    history[0].Add(Analyse(0, elapsed));
                    history[1].Add(Analyse(1, elapsed));
                    block++;
                    if (block % 4 == 0)
                        foreach (Subscriber subscriber in subscribers.ToList())
                        {
                            try { Send(subscriber.Stream, CurrentData(subscriber)); }
                            catch { subscribers.Remove(subscriber); }
                        }
                    if (Longest > 0 && elapsed >= Longest)
                        EndMeasurement();
                }
            }
        }

        /// <summary>
        /// The two microphone signals of a probe: per band a tone from the tyre (reaching the inner
        /// microphone first) and a weaker one from behind, plus noise; levels from a Hann-windowed
        /// transform at each band's centre.
        /// </summary>
        Sample Analyse(int probe, double time)
        {
            double[] p1 = new double[BlockSamples];
            double[] p2 = new double[BlockSamples];
            double delay = Spacing / SoundSpeed;
            for (int b = 0; b < Bands.Length; b++)
            {
                int w = probe * Bands.Length + b;
                wander[w] = 0.95 * wander[w] + 0.3 * Gauss();
                double octaves = Math.Log(Bands[b] / 1000.0, 2);
                double level = 99 + 1.5 * probe - 4 * octaves * octaves + wander[w];
                double forward = Math.Sqrt(2 * Math.Pow(10, level / 10) * IntensityReference * AirDensity * SoundSpeed);
                double backward = forward * (0.6 + 0.5 * Math.Sin(time / 3 + b));
                double omega = 2 * Math.PI * Bands[b];
                double phase = random.NextDouble() * 2 * Math.PI;
                for (int n = 0; n < BlockSamples; n++)
                {
                    double t = n / (double)Rate;
                    p1[n] += forward * Math.Cos(omega * t + phase) + backward * Math.Cos(omega * (t - delay) + phase);
                    p2[n] += forward * Math.Cos(omega * (t - delay) + phase) + backward * Math.Cos(omega * t + phase);
                }
            }
            for (int n = 0; n < BlockSamples; n++)
            {
                p1[n] += 0.02 * Gauss();
                p2[n] += 0.02 * Gauss();
            }

            Sample sample = new Sample() { Time = time };
            double windowSum = BlockSamples / 2.0;
            for (int b = 0; b < Bands.Length; b++)
            {
                double omega = 2 * Math.PI * Bands[b];
                double re1 = 0, im1 = 0, re2 = 0, im2 = 0;
                for (int n = 0; n < BlockSamples; n++)
                {
                    double window = 0.5 - 0.5 * Math.Cos(2 * Math.PI * n / BlockSamples);
                    double c = Math.Cos(omega * n / Rate) * window, s = -Math.Sin(omega * n / Rate) * window;
                    re1 += p1[n] * c; im1 += p1[n] * s;
                    re2 += p2[n] * c; im2 += p2[n] * s;
                }
                // Mean square pressure and the imaginary part of the cross spectrum, per unit window.
                double scale = 2 / (windowSum * windowSum);
                sample.Pressure[b] = (re1 * re1 + im1 * im1 + re2 * re2 + im2 * im2) / 2 * scale;
                double cross = (re1 * im2 - im1 * re2) * scale;
                sample.Intensity[b] = -cross / (AirDensity * omega * Spacing);
            }
            return sample;
        }

        double Gauss()
        {
            return Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble());
        }

        void EndMeasurement()
        {
            running = false;
            subscribers.Clear();
            StringBuilder export = new StringBuilder("Probe;Value;Unit;Time;" + string.Join(";", Bands) + "\r\n");
            for (int i = 0; i < history[0].Count; i++)
                for (int probe = 0; probe < 2; probe++)
                {
                    Sample sample = history[probe][i];
                    string head = (probe + 1) + ";{0};dB;" + Num(sample.Time) + ";";
                    double[] intensity = sample.Intensity.Select(x => 10 * Math.Log10(Math.Abs(x) / IntensityReference)).ToArray();
                    double[] pressure = sample.Pressure.Select(x => 10 * Math.Log10(x / (PressureReference * PressureReference))).ToArray();
                    export.AppendFormat(head, "LI").AppendLine(string.Join(";", intensity.Select((l, b) =>
                        l.ToString("0.00", CultureInfo.InvariantCulture) + (sample.Intensity[b] < 0 ? "(-)" : "(+)"))));
                    export.AppendFormat(head, "LP").AppendLine(Levels(pressure));
                    export.AppendFormat(head, "PI").AppendLine(Levels(pressure.Zip(intensity, (p, l) => p - l).ToArray()));
                }
            string measurement = Path.Combine(folder, "Measurements", name);
            Directory.CreateDirectory(measurement);
            File.WriteAllText(Path.Combine(measurement, name + ".txt"), export.ToString());
            File.WriteAllText(Path.Combine(folder, "Export", name + ".txt"), export.ToString());
            Console.WriteLine("{0}: {1} samples exported", name, history[0].Count);
        }

        /// <summary>The four microphones, kept in the data folder; made at the first start, calibrated then</summary>
        XElement Transducers()
        {
            string file = Path.Combine(folder, "transducers.xml");
            if (!File.Exists(file))
            {
                XElement made = new XElement("transducers");
                for (int m = 0; m < 4; m++)
                    made.Add(new XElement("transducer", new XElement("channel", m + 1), new XElement("serial", (4711001 + m).ToString()),
                        new XElement("sensitivity", (50 + random.NextDouble() * 4 - 2).ToString("0.00", CultureInfo.InvariantCulture)),
                        new XElement("calibrationdate", DateTime.Now.ToString("s"))));
                made.Save(file);
            }
            return XElement.Load(file);
        }

        public void Dispose()
        {
            disposed = true;
            lock (sync)
                running = false;
            listener.Stop();
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string[] where = (args.Length > 0 ? args[0] : "127.0.0.1:7000").Split(':');
            string folder = args.Length > 1 ? args[1] : Path.Combine(Environment.GetEnvironmentVariable("EVREDOR_ROOT") ?? ".", "SoundAnalyser");
            double longest = args.Length > 2 ? double.Parse(args[2], CultureInfo.InvariantCulture) : 0;
            using (new Analyser(where[0], int.Parse(where[1]), folder, longest))
            {
                Console.WriteLine("Sound analyser on {0}:{1}, data in {2}", where[0], where[1], folder);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
