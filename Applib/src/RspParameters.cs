using System.Reflection.Emit;
using System.Security.AccessControl;
using System.Xml.Serialization;

namespace Applets
{
    /// <summary>RSP_PARAMETERS contains laser and accelerometer status information for the left, center, and right lasers.</summary>
    public class RspParameters
    {
        /// <summary>WaveLength of the lasers</summary>
        public NumericMeter WaveLength = new NumericMeter(0, double.MinValue, double.MaxValue, "");
    }
}
