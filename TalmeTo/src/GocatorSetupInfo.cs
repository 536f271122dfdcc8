namespace TalmeTo
{
    /// <summary>
    /// Setup values applied to every sensor of a test setup. A subsampling of 0 or less keeps the
    /// sensor's own value.
    /// </summary>
    public class GocatorSetupInfo
    {
        public double DynamicExposureMin { get; set; }
        public double DynamicExposureMax { get; set; }
        public double ActiveAreaHeight { get; set; }
        public double ActiveAreaWidth { get; set; }
        public double ActiveAreaX { get; set; }
        public double ActiveAreaZ { get; set; }
        public double TrackingAreaHeight { get; set; }
        public double TrackingSearchThreshold { get; set; }
        public int XSubSampling { get; set; }
        public int ZSubSampling { get; set; }
        public bool Valid { get; set; }

        /// <summary>
        /// Subsampling factor as text: 1 is "full", 2 is "1/2".
        /// </summary>
        public static string SubSamplingText(uint subSampling)
        {
            return subSampling <= 1 ? "full" : "1/" + subSampling;
        }
    }
}
