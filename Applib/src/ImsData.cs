namespace Applets
{
    /// <summary>IMS data message</summary>
    public class ImsData : State
    {
        /// <summary>Valid IMS bit</summary>
        public bool Valid { get; set; }
        /// <summary>Universal time code = seconds past midnight GMT</summary>
        public double UniversalTimeCode = 0;
        /// <summary>Roll</summary>
        public double Bank = 0;
        /// <summary>YPitch</summary>
        public double Grade = 0;
        /// <summary>Heading</summary>
        public double Heading = 0;
        /// <summary>Heave</summary>
        public double ZRate = 0;
        /// <summary>Surge</summary>
        public double HRate = 0;
        /// <summary>Velocity</summary>
        public NumericVelocity Velocity = new NumericVelocity();
        /// <summary>Averaged vehicle temperature</summary>
        public NumericTemperature Temperature = new NumericTemperature();
        /// <summary>Average crossfall</summary>
        public double Crossfall = 0;
        /// <summary>RadiusOfCurve</summary>
        public NumericStation RadiusOfCurve = new NumericStation(9.999);
        /// <summary>Degree of curve in degrees</summary>
        public double DegreeOfCurve = 0;
        /// <summary>IMS station</summary>
        public NumericStation Station = new NumericStation(0, double.MinValue, double.MaxValue, "");
    }
}
