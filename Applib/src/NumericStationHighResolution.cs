namespace Applets
{
    /// <summary>
    /// Station with finer formats, for the values that mark where a run starts and stops.
    /// </summary>
    public class NumericStationHighResolution : NumericStation
    {
        public NumericStationHighResolution() : base()
        {
            // Six decimals of km, with three after the plus in the station forms.
            Format = "{0:0.000000}";
            UsFormat = "{0:0.000000}";
            stationformat = "{0:0.000}";
        }

        public NumericStationHighResolution(double km, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") :
            base(km, min, max, messageprefix)
        {
            Format = "{0:0.000000}";
            UsFormat = "{0:0.000000}";
            stationformat = "{0:0.000}";
        }

        /// <summary>
        /// The constructor already sets the finer stationformat, so the clone gets it without a
        /// copy.
        /// </summary>
        protected override object VirtualClone()
        {
            var clone = new NumericStationHighResolution();
            CloneElements(clone);
            return clone;
        }

        public new NumericStationHighResolution Clone()
        {
            return (NumericStationHighResolution)VirtualClone();
        }
    }
}
