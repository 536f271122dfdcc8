using DraleTra;
using System;
using System.Linq;

namespace Applets
{
    /// <summary>RSP_READINGS_DATA contains the speed encoder count and the most recent laser elevation readings received from an RSP_READINGS_MACRO.</summary>
    public class RspReadingsData : State
    {
        /// <summary>Array of 20 laser readings</summary>
        public NumericMilliMeter[] Elevations = Util.InitializeArray<NumericMilliMeter>(20);

        /// <summary>Array of 2 acceleration readings</summary>
        public double[] Accelerations = new double[2];
    }
}
