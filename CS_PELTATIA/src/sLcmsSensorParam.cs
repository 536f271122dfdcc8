using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// Parameters of one sensor as read from AcquisitionParams.cfg
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsSensorParam
    {
        /// <summary>
        /// Pack = 1 and Sequential layout: fields sit unpadded in this order. Order and types must
        /// match the native struct, or every field after a change is read at the wrong offset.
        /// </summary>
        public int iCmosRoiHeight;
        public int iCmosRoiStartLine;
        public float fCamGainAnalog;
        public float fCamExposureTime_us;
        public int iAcquireImuData;
        /// <summary>
        /// Marshalled as an inline buffer of 32 characters, so the ID must fit within it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acImuDeviceId;
        public float fImuAccRange;
    };
}
