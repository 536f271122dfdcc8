// Stand-in for the encoder box that EncoderInterface drives on a serial port: a simulated distance
// counter on a pseudo-terminal.
using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace EncoderBox
{
    /// <summary>
    /// Stands in for the encoder box on the serial port (see Applets.EncoderInterface): a
    /// pseudo-terminal whose slave end is linked as COM&lt;n&gt; in the working folder. The box
    /// counts the distance of a vehicle driving at Speed km/h while its source is not 0 and it is
    /// not paused, and reports it as "D &lt;km&gt;" every 10 ms and "V &lt;km/h&gt;" every second.
    /// Commands: "C &lt;km&gt;" sets the counter, "P" pauses it until the next C or S, "S &lt;source&gt;"
    /// picks the source, "F 1|0" lets the lasers fire, answered by "L 1|0".
    /// </summary>
    public class Box : IDisposable
    {
        public double Station;
        public double Speed;
        public int Source = 3;
        public bool Paused;
        public bool Fire;
        public string Terminal => pty.Terminal;

        readonly Stubs.PseudoTerminal pty;
        volatile bool running = true;
        readonly object sync = new object();
        Thread reader, driver;

        public Box(string link, double speed)
        {
            Speed = speed;
            pty = new Stubs.PseudoTerminal(link);
            reader = new Thread(Read) { IsBackground = true };
            driver = new Thread(Drive) { IsBackground = true };
            reader.Start();
            driver.Start();
        }

        void Send(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            pty.Write(bytes);
        }

        void Read()
        {
            byte[] buffer = new byte[256];
            string text = "";
            int n;
            while (running && (n = pty.Read(buffer)) > 0)
            {
                text += Encoding.ASCII.GetString(buffer, 0, n);
                int end;
                while ((end = text.IndexOfAny(new[] { '\r', '\n' })) >= 0)
                {
                    Command(text.Substring(0, end).Trim());
                    text = text.Substring(end + 1);
                }
            }
        }

        void Command(string line)
        {
            if (line.Length == 0)
                return;
            string value = line.Substring(1).Trim();
            Console.WriteLine("box <- " + line);
            lock (sync)
            {
                switch (line[0])
                {
                    case 'C':
                        Station = double.Parse(value, CultureInfo.InvariantCulture);
                        Paused = false;
                        break;
                    case 'P':
                        Paused = true;
                        break;
                    case 'S':
                        Source = int.Parse(value, CultureInfo.InvariantCulture);
                        Paused = false;
                        break;
                    case 'F':
                        Fire = value == "1";
                        Send("L " + (Fire ? 1 : 0));
                        break;
                }
            }
        }

        void Drive()
        {
            DateTime last = DateTime.Now, velocity = last;
            while (running)
            {
                Thread.Sleep(10);
                DateTime now = DateTime.Now;
                lock (sync)
                {
                    bool moving = Source != 0 && !Paused;
                    if (moving)
                        Station += Speed * (now - last).TotalHours;
                    Send("D " + Station.ToString("0.000000", CultureInfo.InvariantCulture));
                    if ((now - velocity).TotalSeconds >= 1)
                    {
                        Send("V " + (moving ? Speed : 0).ToString("0.0", CultureInfo.InvariantCulture));
                        velocity = now;
                    }
                }
                last = now;
            }
        }

        public void Dispose()
        {
            running = false;
            driver.Join();
            pty.Dispose();
        }
    }
}
