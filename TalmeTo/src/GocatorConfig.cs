namespace TalmeTo
{
    /// <summary>
    /// One sensor in Record.xml: its address, its serial number (IdMapping) and its position
    /// across the beam.
    /// </summary>
    public class GocatorConfig
    {
        public string IpAddress { get; set; }
        public int IdMapping { get; set; }
        public double PositionMm { get; set; }
    }
}
