/*
 * Packs a parameter as two ints (type and conv at offsets 0 and 4) followed by one 8-byte slot at
 * offset 8 shared by int, long, float and double views. Each constructor fills type and conv and
 * stores its own value type in that slot.
 */
#region Using directives


#endregion

namespace ch.norlavik.edi.dsa.v40
{
    #region DsaCIface

    internal partial class DsaCIface
    {
        #region Constructors
        #endregion Constructors
    }

    #endregion DsaCIface

    #region DsaCommandParam

    [System.Runtime.InteropServices.StructLayout(
         System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct DsaCommandParam
    {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int type;

        [System.Runtime.InteropServices.FieldOffset(4)]
        private int conv;

        /// <summary>
        /// All four value fields start at byte 8, so they overlap; only the one written last holds
        /// a meaningful value, and reading another view reinterprets the same bits.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(8)]
        private int iVal;

        [System.Runtime.InteropServices.FieldOffset(8)]
        private long lVal;

        [System.Runtime.InteropServices.FieldOffset(8)]
        private float fVal;

        [System.Runtime.InteropServices.FieldOffset(8)]
        private double dVal;

        #region Constructors

        public DsaCommandParam(int type, int conv, int iVal)
        {
            this.type = type;
            this.conv = conv;
            // A struct constructor must assign every field, so the overlapping fields are zeroed
            // first and iVal is written last; writing lVal = 0 after iVal would wipe its four
            // bytes.
            this.dVal = 0.0d;
            this.fVal = 0.0f;
            this.lVal = 0;
            this.iVal = iVal;
        }

        public DsaCommandParam(int type, int conv, double dVal)
        {
            this.type = type;
            this.conv = conv;
            this.iVal = 0;
            this.lVal = 0;
            this.fVal = 0.0f;
            this.dVal = dVal;
        }

        public DsaCommandParam(int type, int conv, float fVal)
        {
            this.type = type;
            this.conv = conv;
            this.iVal = 0;
            this.lVal = 0;
            this.dVal = 0.0d;
            this.fVal = fVal;
        }

        public DsaCommandParam(int type, int conv, long lVal)
        {
            this.type = type;
            this.conv = conv;
            this.iVal = 0;
            this.fVal = 0.0f;
            this.dVal = 0.0d;
            this.lVal = lVal;
        }

        #endregion Constructors
    }

    #endregion DsaCommandParam
}
