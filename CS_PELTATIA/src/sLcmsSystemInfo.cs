using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// Lcms control module and camera information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsSystemInfo
    {
        public sLcmsCtrlModuleBoardInfo sCtrlModuleInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public sLcmsCameraInfo[] asCamInfo;             // One entry per sensor ID
    };
}
