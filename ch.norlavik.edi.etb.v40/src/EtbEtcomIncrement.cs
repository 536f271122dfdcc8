using System.Runtime.InteropServices;

namespace ch.norlavik.edi.etb.v40
{
    /// <summary>
    /// One increment value; the four forms share the same 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public class EtbEtcomIncrement
    {
        [FieldOffset(0)] private int int32;
        [FieldOffset(0)] private long int64;
        [FieldOffset(0)] private float float32;
        [FieldOffset(0)] private double float64;

        public int getInt32() { return int32; }
        public long getInt64() { return int64; }
        public float getFloat32() { return float32; }
        public double getFloat64() { return float64; }

        /// <summary>
        /// Zeroing all 8 bytes first keeps old upper bytes out of getInt64 and getFloat64; e.g.
        /// setInt32(-1) then gives getInt64() == 4294967295 on little-endian hardware.
        /// </summary>
        public void setInt32(int value) { int64 = 0; int32 = value; }
        public void setInt64(long value) { int64 = value; }
        /// <summary>
        /// As in setInt32, the upper four bytes are cleared before the 4-byte value is written.
        /// </summary>
        public void setFloat32(float value) { int64 = 0; float32 = value; }
        public void setFloat64(double value) { float64 = value; }
    }
}
