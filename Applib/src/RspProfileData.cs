using System.Linq;

namespace Applets
{
    /// <summary>RSP_PROFILE_DATA contains the speed encoder count and all laser elevation readings received from an RSP_PROFILE_MACRO.</summary>
    public class RspProfileData : State
    {
        /// <summary>Left profile downward value</summary>
        public NumericMilliMeter ProfileLeft = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Center profile downward value</summary>
        public NumericMilliMeter ProfileCenter = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Right profiledownward value</summary>
        public NumericMilliMeter ProfileRight = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Left profile laser value</summary>
        public NumericMilliMeter ProfileLeftLaser = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Center profile laser value</summary>
        public NumericMilliMeter ProfileCenterLaser = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Right profile laser value</summary>
        public NumericMilliMeter ProfileRightLaser = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Left profile accelerometer</summary>
        public NumericMilliMeter ProfileLeftAcc = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Center profile accelerometer value</summary>
        public NumericMilliMeter ProfileCenterAcc = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Right profile accelerometer value</summary>
        public NumericMilliMeter ProfileRightAcc = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

    }
}
