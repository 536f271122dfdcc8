using DraleTra;
using System;
using System.Linq;

namespace Applets
{
    /// <summary>RSP_INFORMATION_DATA contains data received from an RSP_INFORMATION_MACRO.</summary>
    public class RspInformationData
    {
        /// <summary>Interface version</summary>
        public double Version = 0;

        /// <summary>Serial number of equipment</summary>
        public string SerialNumber = "";

        /// <summary>Serial number of profile engine PC board</summary>
        public string Engine = "";

        /// <summary>Number of readings that were delayed</summary>
        public int DelayCount = 0;

        /// <summary>Number of times routine used too much CPU time</summary>
        public int Overruns = 0;

        /// <summary>How many cycles last time and average</summary>
        public int ResourceLoad = 0;

        /// <summary>How many cycles maximum time</summary>
        public int ResourceLoadMax = 0;

        /// <summary>The length of a segment interval (20=test,104=ifi,5280=hpms)</summary>
        public int SegmentDuration = 0;

        /// <summary>Minimum speed in 0.1mph for stop-and-go</summary>
        public int StopGoFactor = 0;
    }
}
