using System;
using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// Left and right images of a road section, in library memory
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsRoadSectionImage
    {
        public int iSectionId;
        public IntPtr pucImageLeft;                     // iImageWidth x iImageHeight bytes, or null
        public IntPtr pucImageRight;
        public int iImageWidth;
        public int iImageHeight;
    };
}
