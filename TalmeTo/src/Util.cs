/*
 * Bit and array helpers: byte counts for a bit length, low-bit masks, the bit width of a mapped
 * symbol, first differences and a median. The codecs size their symbols with GetBitwidth, strip
 * sign bits with GetMaskAtBitwidth and report byte lengths through BitLengthToByteLength.
 */
using System;
using System.Collections.Generic;

namespace TalmeTo
{
    static class Util
    {
        public static int BitLengthToByteLength(int lengthInBits)
        {
            // Rounds up to whole bytes: 36 bits need 5 bytes, and 16 bits need 2.
            return lengthInBits / 8 + ((lengthInBits % 8 == 0) ? 0 : 1);
        }

        /// <summary>
        /// Return a bit mask corresponding to the given bit width (inclusive).
        /// </summary>
        public static int GetMaskAtBitwidth(int bitwidth)
        {
            // Gives (1 << bitwidth) - 1 for widths 0 to 15. Width 16, and any other value
            // including negatives, gives 65535.
            if (bitwidth == 0)
            {
                return 0;
            }
            else if (bitwidth == 1)
            {
                return 1;
            }
            else if (bitwidth == 2)
            {
                return 3;
            }
            else if (bitwidth == 3)
            {
                return 7;
            }
            else if (bitwidth == 4)
            {
                return 15;
            }
            else if (bitwidth == 5)
            {
                return 31;
            }
            else if (bitwidth == 6)
            {
                return 63;
            }
            else if (bitwidth == 7)
            {
                return 127;
            }
            else if (bitwidth == 8)
            {
                return 255;
            }
            else if (bitwidth == 9)
            {
                return 511;
            }
            else if (bitwidth == 10)
            {
                return 1023;
            }
            else if (bitwidth == 11)
            {
                return 2047;
            }
            else if (bitwidth == 12)
            {
                return 4095;
            }
            else if (bitwidth == 13)
            {
                return 8191;
            }
            else if (bitwidth == 14)
            {
                return 16383;
            }
            else if (bitwidth == 15)
            {
                return 32767;
            }
            else
            {
                return 65535;
            }
        }

        /// <summary>
        /// Return the minimum number of bits required to store value.
        /// </summary>
        public static byte GetBitwidth(Int16 value)
        {
            // Counts bits up to the highest set bit of a non-negative value: 10 needs 4, 1 needs 1
            // and 0 needs 0. Negative values, which the codecs' mapping yields for magnitudes
            // above 16383, get the full 16 bits.
            if (value > 16383)
            {
                return 15;
            }
            else if (value > 8191)
            {
                return 14;
            }
            else if (value > 4095)
            {
                return 13;
            }
            else if (value > 2047)
            {
                return 12;
            }
            else if (value > 1023)
            {
                return 11;
            }
            else if (value > 511)
            {
                return 10;
            }
            else if (value > 255)
            {
                return 9;
            }
            else if (value > 127)
            {
                return 8;
            }
            else if (value > 63)
            {
                return 7;
            }
            else if (value > 31)
            {
                return 6;
            }
            else if (value > 15)
            {
                return 5;
            }
            else if (value > 7)
            {
                return 4;
            }
            else if (value > 3)
            {
                return 3;
            }
            else if (value > 1)
            {
                return 2;
            }
            else if (value == 1)
            {
                return 1;
            }
            else if (value == 0)
            {
                return 0;
            }
            else
            {
                return 16;
            }
        }

        public static Int16[] Delta(Int16[] data)
        {
            // Covers the whole array, which must hold at least one element because delta[0] is
            // always written.
            return Delta(data, 0, data.Length);
        }

        public static Int16[] Delta(Int16[] data, int index, int length)
        {
            Int16[] delta = new Int16[length];
            // The result keeps the first value and holds each later value minus its predecessor,
            // so {5, 6, 6} gives {5, 1, 0}. Only the slice is read, so its first value is never
            // differenced against data[index - 1].
            for (int i = index + length - 1; i > index; i--)
            {
                delta[i - index] = (Int16)(data[i] - data[i - 1]);
            }
            delta[0] = data[index];
            return delta;
        }

        public static Int16 Median(Int16[] data)
        {
            Int16[] temp = new Int16[data.Length];
            // Sorts a copy so the caller's array keeps its order. For an even count the upper of
            // the two middle values is returned, so {1, 2, 3, 4} gives 3. Empty input has no
            // element to return.
            data.CopyTo(temp, 0);
            Array.Sort(temp);
            return temp[temp.Length / 2];
        }
    }
}
