using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace WarningSign
{
    /// <summary>
    /// Stands in for the warning sign on the roof (see RptMain's Sign panel): a pseudo-terminal
    /// whose slave end is linked at a path given, to be opened as the sign's serial port. Each
    /// command is one byte: 0 lights off, 1 cross, 2 left arrow, 3 corner lights, 4 right arrow,
    /// 8 night and 9 day brightness, 10 and 11 the external lamp on and off. The sign does it and
    /// answers with the same byte; it ignores other bytes.
    /// </summary>
    public class Sign : IDisposable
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

        /// <summary>What the sign shows: 0 off, 1 cross, 2 left, 3 corner, 4 right</summary>
        public int Pattern;
        public bool Night;
        public bool Lamp;
        /// <summary>Every command byte taken, in order</summary>
        public readonly List<int> Codes = new List<int>();
        public readonly string Link;
        public readonly string Terminal;

        int master = -1, slave = -1;
        volatile bool running = true;

        public Sign(string link)
        {
            Link = link;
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
            new Thread(Read) { IsBackground = true }.Start();
        }

        void Read()
        {
            byte[] code = new byte[1];
            while (running && read(master, code, (IntPtr)1) == 1)
            {
                switch (code[0])
                {
                    case 0: case 1: case 2: case 3: case 4:
                        Pattern = code[0];
                        break;
                    case 8: case 9:
                        Night = code[0] == 8;
                        break;
                    case 10: case 11:
                        Lamp = code[0] == 10;
                        break;
                    default:
                        continue;
                }
                lock (Codes)
                    Codes.Add(code[0]);
                Console.WriteLine("sign <- {0}: pattern {1}, {2}, lamp {3}", code[0], Pattern, Night ? "night" : "day", Lamp ? "on" : "off");
                write(master, code, (IntPtr)1);
            }
        }

        public void Dispose()
        {
            running = false;
            unlink(Link);
            close(slave);
            close(master);
        }
    }
}
