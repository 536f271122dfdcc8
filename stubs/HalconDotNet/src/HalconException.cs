// Stand-in for HALCON's HalconDotNet.HalconException: an operator error with its HALCON error number.
using System;

namespace HalconDotNet
{
    public class HalconException : Exception
    {
        public HalconException(int errorCode, string message)
            : base(string.Format("HALCON error #{0}: {1}", errorCode, message))
        {
        }
    }
}
