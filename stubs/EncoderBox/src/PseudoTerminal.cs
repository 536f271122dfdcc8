// Part of the stand-ins for serial devices (encoder box, warning sign): the pseudo-terminal that
// stands in for their serial line.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Stubs
{
    /// <summary>
    /// A pseudo-terminal for the stand-ins of serial devices: its slave end is linked at a path
    /// given, to be opened as the program's serial port; the device reads and writes the master end.
    /// </summary>
    internal class PseudoTerminal : IDisposable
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

        public readonly string Link;
        public readonly string Terminal;

        int master = -1, slave = -1;

        public PseudoTerminal(string link)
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
        }

        /// <summary> What the program sent, at most buffer's length; 0 or less once closed </summary>
        public int Read(byte[] buffer) => read(master, buffer, (IntPtr)buffer.Length);

        public void Write(byte[] bytes) => write(master, bytes, (IntPtr)bytes.Length);

        public void Dispose()
        {
            unlink(Link);
            close(slave);
            close(master);
        }
    }
}
