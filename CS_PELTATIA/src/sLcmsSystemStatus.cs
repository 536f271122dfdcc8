using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// Lcms camera status of both sensors
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsSystemStatus
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public sLcmsCameraStatus[] asCamStatus;         // One entry per sensor ID
    };
}
