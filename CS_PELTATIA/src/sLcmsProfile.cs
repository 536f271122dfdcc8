using System;
using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// One sensor profile: iNbrPoints sLcmsDataPt in library memory
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsProfile
    {
        public uint uiProfileId;
        public int iNbrPoints;
        public IntPtr psDataPts;
    };
}
