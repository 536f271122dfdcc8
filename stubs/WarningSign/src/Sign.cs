// Stand-in for the warning sign on the roof, which RptMain drives on a serial port: it takes the
// command bytes on a pseudo-terminal and answers them.
using System;
using System.Collections.Generic;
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
        /// <summary>What the sign shows: 0 off, 1 cross, 2 left, 3 corner, 4 right</summary>
        public int Pattern;
        public bool Night;
        public bool Lamp;
        /// <summary>Every command byte taken, in order</summary>
        public readonly List<int> Codes = new List<int>();
        public string Terminal => pty.Terminal;

        readonly Stubs.PseudoTerminal pty;
        volatile bool running = true;

        public Sign(string link)
        {
            pty = new Stubs.PseudoTerminal(link);
            new Thread(Read) { IsBackground = true }.Start();
        }

        void Read()
        {
            byte[] code = new byte[1];
            while (running && pty.Read(code) == 1)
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
                pty.Write(code);
            }
        }

        public void Dispose()
        {
            running = false;
            pty.Dispose();
        }
    }
}
