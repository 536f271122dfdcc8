// Stand-in for the warning sign on the roof, which RptMain drives on a serial port: its start, the
// sign on a pseudo-terminal.
using System;
using System.Threading;

namespace WarningSign
{
    /// <summary>WarningSign.exe &lt;link&gt;: the sign on a pseudo-terminal linked at &lt;link&gt;</summary>
    public static class Program
    {
        static void Main(string[] args)
        {
            string link = args.Length > 0 ? args[0] : "sign";
            using (var sign = new Sign(link))
            {
                Console.WriteLine("warning sign on {0} -> {1}", link, sign.Terminal);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
