using System.Runtime.InteropServices;

namespace ch.norlavik.edi.etb.v40
{
    /// <summary>
    /// Product and version of a drive and of its extension card, filled by the native library.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class EtbDrvInfo
    {
        private int productNumber;
        private uint version;
        private int extProductNumber;
        private uint extVersion;

        public int getProductNumber()
        {
            return productNumber;
        }
    }
}
