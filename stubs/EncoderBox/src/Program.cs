// Stand-in for the encoder box on a serial port: its start, the box linked as COM<n> in the working
// folder.
using System;
using System.Globalization;
using System.Threading;

namespace EncoderBox
{
    /// <summary>EncoderBox.exe &lt;COM port number&gt; [km/h]: the box as COM&lt;n&gt; in the working folder</summary>
    public static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 1;
            double speed = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 60;
            using (var box = new Box("COM" + port, speed))
            {
                Console.WriteLine("COM{0} -> {1}, {2} km/h", port, box.Terminal, speed);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
