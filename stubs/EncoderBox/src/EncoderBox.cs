using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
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
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);

        const int O_RDWR = 2, O_NOCTTY = 0x100;

        public double Station;
        public double Speed;
        public int Source = 3;
        public bool Paused;
        public bool Fire;
        public readonly string Link;
        public readonly string Terminal;

        int master = -1, slave = -1;
        volatile bool running = true;
        readonly object sync = new object();
        Thread reader, driver;

        public Box(string link, double speed)
        {
            Link = link;
            Speed = speed;
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("no pseudo-terminal: " + Marshal.GetLastWin32Error());
            Terminal = Marshal.PtrToStringAnsi(ptsname(master));
            // The slave end stays open here, raw, so the program's end sees no echo or line editing.
            slave = open(Terminal, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            unlink(link);
            if (symlink(Terminal, link) != 0)
                throw new IOException("no link " + link + ": " + Marshal.GetLastWin32Error());
            reader = new Thread(Read) { IsBackground = true };
            driver = new Thread(Drive) { IsBackground = true };
            reader.Start();
            driver.Start();
        }

        void Send(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            write(master, bytes, (IntPtr)bytes.Length);
        }

        void Read()
        {
            byte[] buffer = new byte[256];
            string text = "";
            int n;
            while (running && (n = read(master, buffer, (IntPtr)buffer.Length)) > 0)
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
            unlink(Link);
            close(slave);
            close(master);
        }
    }
}
