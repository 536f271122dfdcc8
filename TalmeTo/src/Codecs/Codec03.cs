using System;

namespace TalmeTo.Codecs
{
    /// <summary>
    ///     Codec 03 Variable Length Encoding of Deltas - all Two Byte Encodes
    /// </summary>
    public class Codec03 : IShortCodec
    {
        /// <summary>
        /// Numerical compression algorithm 1c: Variable length on one, two or three bytes. The least 
        /// significant bit is the sign bit. The most significant bit of the last byte of each value
        /// is set, the leading bytes have it cleared.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        public int Compress(Int16[] input, byte[] output)
        {
            // No bounds check is made here, so output must hold up to 3 * input.Length bytes.
            int size    = input.Length;
            int inIndex = 0;

            int outIndex = 0;

            Int16 previousSample = 0;

            while (inIndex < size)
            {
                Int16 sample       = input[inIndex];
                Int16 difference   = (Int16)(sample - previousSample);
                previousSample     = sample;
                Int16 sampleBeforeMask;
                if (difference < 0)
                {
                    // Same sign-in-lowest-bit mapping as Codec01: -3 becomes 7.
                    sampleBeforeMask = (Int16)((-difference << 1) | 1); // Notice: this approach does only work for values between -2^14 and 2^14, but enough for our purposes.
                }
                else
                {
                    sampleBeforeMask = (Int16)(difference << 1);
                }

                // Values fitting in 14 bits take one or two bytes. Everything else, including a
                // mapping that overflowed to negative, takes three.
                if (sampleBeforeMask >= 0 && sampleBeforeMask < 16384)
                {
                    if (sampleBeforeMask < 128)
                    {
                        // The set top bit marks this byte as the last one of the value.
                        output[outIndex++] = (byte)(0x80 | sampleBeforeMask);
                    }
                    else if (sampleBeforeMask < 16384)
                    {
                        // For example, 300 is written as 0x02 (300 >> 7) and then 0xAC (44 |
                        // 0x80).
                        output[outIndex++] = (byte)((sampleBeforeMask >> 7) & 0x7F);
                        output[outIndex++] = (byte)((sampleBeforeMask     ) | 0x80);
                    }
                }
                else
                {
                    // The first byte carries bits 14 and 15, the second byte bits 7 to 13, and the
                    // last byte bits 0 to 6 with the terminator bit.
                    output[outIndex++] = (byte)((sampleBeforeMask >> 14) & 0x3);
                    output[outIndex++] = (byte)((sampleBeforeMask >>  7) & 0x7F);
                    output[outIndex++] = (byte)((sampleBeforeMask      ) | 0x80);
                }
                inIndex++;
            }
            return outIndex;
        }

        /// <summary>
        /// Reverses FVL compression.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="inputBytesUsed">Number of bytes you should use in input.</param>
        /// <param name="output"></param>
        /// <returns>Length of output array (in samples).</returns>
        public int Decompress(byte[] input, int inputBytesUsed, Int16[] output)
        {
            int inIndex  = 0;
            int outIndex = 0;
            Int32 difference;
            int originalData = 0;
            while (inIndex < inputBytesUsed)
            {
                // The decoder looks ahead for the terminator bit to learn whether the value is
                // one, two or three bytes long.
                if ((input[inIndex] >> 7) == 1) // One byte coding.
                {
                    difference = input[inIndex++] & 0x7F;
                }
                else if ((input[inIndex + 1] >> 7) == 1) // Two byte coding.
                {
                    difference = ((input[inIndex++] << 7) & 0x3F80);
                    difference |= (input[inIndex++] & 0x7F);
                }
                else // Three byte coding.
                {
                    // Masking with 0xC000 keeps only the two top bits of the 16-bit value.
                    difference = ((input[inIndex++] << 14) & 0xC000);
                    difference |= ((input[inIndex++] << 7) & 0x3F80);
                    difference |= (input[inIndex++] & 0x7F);
                }

                Int16 adjustedDifferenceSample;
                if ((difference & 1) == 0) // The lsb is sign bit, 0 means positive, 1 mean negative.
                {
                    adjustedDifferenceSample = (Int16)(difference >> 1);
                }
                else // 1 means negative.
                {
                    // A mapped value of 1 is "minus zero" and stands for Int16.MinValue.
                    if (difference == 1)
                    {
                        adjustedDifferenceSample = Int16.MinValue;
                    }
                    else
                    {
                        adjustedDifferenceSample = (Int16)(-(difference >> 1));
                    }
                }

                // The sum is kept in an int, and only the stored sample is cut to 16 bits.
                Int32 originalDataSample = originalData + adjustedDifferenceSample;
                output[outIndex++]       = (Int16)originalDataSample;
                originalData             = originalDataSample;
            }

            return outIndex;
        }
        
        /// <summary>
        /// Compression/decompression ID. Must be one byte large.
        /// </summary>
        public byte ID()
        {
            return 3;
        }
    }
}
