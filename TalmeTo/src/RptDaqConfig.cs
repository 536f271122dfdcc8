namespace TalmeTo
{
    /// <summary>
    /// Plain settings holder; the class sets no defaults and checks no ranges.
    /// </summary>
    public class RptDaqConfig
    {
        public int Frequency { get; set; }
        public int Divisor { get; set; }
        public int BitCount { get; set; }
    }
}
