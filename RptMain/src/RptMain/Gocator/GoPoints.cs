using System.Runtime.InteropServices;

namespace RptMain.Gocator
{
    /// <summary>
    /// One raw profile point, in the native layout; scaled by the message's offsets and resolutions.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GoPoints
    {
        public short x;
        public short z;
    }
}
