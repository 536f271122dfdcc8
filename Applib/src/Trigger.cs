using System;


namespace Applets
{
    /// <summary>Trigger event that describes pavement condition, rut depth or raod hazard that needs special attention</summary>
    public class Trigger
    {
        /// <summary>Type of trigger</summary>
        public TriggerType Type = TriggerType.FILL;
        /// <summary>Number of trigger in file for ISLAND configurations</summary>
        public int Number = 0;
        /// <summary>Station were trifgger was fired</summary>
        public NumericStation Station = new NumericStation(0, -1.7976931348623158E+308, 1.7976931348623158E+308, "");
        /// <summary>Time when trigger was fired</summary>
        public double UTC = 0;
        /// <summary>Position where trigger was fired</summary>
        public double Latitude = 0;
        /// <summary>Position where trigger was fired</summary>
        public double Longitude = 0;
        /// <summary>Position where trigger was fired</summary>
        public NumericMeter Altitude = new NumericMeter();
    }
}
