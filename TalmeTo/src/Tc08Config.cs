using System.Collections.Generic;

namespace TalmeTo
{
    /// <summary>
    /// Frequency is the poll interval in seconds; channel 0 is the cold junction.
    /// </summary>
    public class Tc08Config
    {
        public int Frequency { get; set; }
        public List<string> ChannelNames { get; set; }
    }
}
