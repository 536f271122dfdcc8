using System.Runtime.InteropServices;

namespace ch.norlavik.edi.etb.v40
{
    /// <summary>
    /// An ETCOM record: a header followed by its data words, as the native library reads and
    /// writes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class EtbEtcom
    {
        public const int MAX_SIZE = 255;

        private int header;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SIZE)]
        private int[] data = new int[MAX_SIZE];

        public EtbEtcom() : this(0)
        {
        }

        public EtbEtcom(int header)
        {
            this.header = header;
        }

        /// <summary>
        /// Size in the low byte, then the axis, then the flags.
        /// </summary>
        public static int buildHeader(int size, int axis, int flags)
        {
            return (size & 0xFF) | ((axis & 0xFF) << 8) | (flags << 16);
        }
    }
}
