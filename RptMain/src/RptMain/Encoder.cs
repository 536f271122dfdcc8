namespace RptMain
{
    /// <summary>
    /// The distance encoder of the profilers' stamps: metres per tick.
    /// </summary>
    public class Encoder
    {
        public double MeterPerTick { get; private set; }

        public Encoder(double meterPerTick)
        {
            MeterPerTick = meterPerTick;
        }
    }
}
