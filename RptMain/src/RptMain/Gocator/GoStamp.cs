using System.Runtime.InteropServices;

namespace RptMain.Gocator
{
    /// <summary>
    /// One stamp of a stamp message, in the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GoStamp
    {
        public ulong frameIndex;
        public ulong timestamp;
        public ulong encoder;
        public ulong encoderAtZ;
        public ulong reserved;
        public uint id;
        public uint reserved32;
    }
}
