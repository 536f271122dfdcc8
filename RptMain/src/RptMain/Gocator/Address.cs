using System.Runtime.InteropServices;

namespace RptMain.Gocator
{
    /// <summary>
    /// An IP address as kIpAddress_Parse fills it in, in the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Address
    {
        public int version;
        public fixed byte address[16];
    }
}
