using System;

namespace TalmeTo.Codecs
{
    /// <summary>
    ///     Codec 01: FVL - one byte for value except for large differences
    /// </summary>
    public class Codec01 : IShortCodec
    {
        /// <summary>
        /// Numerical compression algorithm 1: Variable length on one byte or three bytes. The least 
        /// significant bit is the sign bit. If either the difference of the two bytes are larger than
        /// acceptable three bytes are used. One of the three header bits are saying three bytes are 
        /// used, the other two are unused.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        public int Compress(Int16[] input, byte[] output)
        {
            // Each sample is stored as its difference from the previous one, and the first
            // difference is taken against 0.
            int outIndex       = 0;
            int size           = input.Length;
            int outputMaxSize  = output.Length;
            Int16 previousSample = 0;
            for (int i = 0; i < size; i++)
            {
                Int16 difference = (Int16)(input[i] - previousSample);
                previousSample = input[i];
                Int16 signBit;
                // Moves the sign into the lowest bit: 3 becomes 6 and -3 becomes 7.
                if (difference < 0)
                {
                    signBit = (Int16)(((Int16)(-difference) << 1) | 1); // Notice: this approach does only work for values between -2^14 and 2^14, but enough for our purposes.
                }
                else
                {
                    signBit = (Int16)(difference << 1);
                }

                // Stops with 0 when fewer than three bytes remain ahead. That is the same result an
                // empty input gives.
                if (!(outIndex + 3 <= outputMaxSize))
                {
                    return 0; // No more room in output[]
                }
                // A negative signBit means the shift overflowed, so it takes the three-byte form
                // even though it is below 128.
                if (signBit < 128 && signBit >= 0)
                {
                    output[outIndex] = (byte)signBit;
                    outIndex++;
                }
                else
                {
                    // The marker byte has only the top bit set. The mapped value follows
                    // big-endian in the next two bytes.
                    output[outIndex]     = 128; //128 = 1000 0000
                    output[outIndex + 1] = (Byte)(signBit>>8);
                    output[outIndex + 2] = (Byte)(signBit);
                    outIndex += 3;
                }

            }
            return outIndex;
        }

        /// <summary>
        /// Reverses the FVL compression.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="inputBytesUsed">Number of bytes we should decompress in input</param>
        /// <param name="output"></param>
        /// <returns></returns>
        public int Decompress(byte[] input, int inputBytesUsed, Int16[] output)
        {
            int i = 0;
            int j = 0;
            Int16 sample;
            Int16 unpackedValue;
            Int16 originalData = 0;
            while (i < inputBytesUsed)
            {
                // Single-byte values are always below 128, so a clear top bit always means the
                // one-byte form.
                if ((input[i] & 128) == 0)  // This is the case if the length mask is not present.
                {
                    sample = input[i++];
                }
                else
                {
                    sample = (Int16)((input[i + 1] << 8) | input[i + 2]);
                    i += 3;
                }

                if ((sample & 1) == 0) // The lsb is sign bit, 0 means positive, 1 mean negative.
                {
                    // The mask clears the bits an arithmetic shift copies down from a negative
                    // sample.
                    unpackedValue = (Int16)((sample >> 1) & 0x7FFF);
                }
                else
                {
                    // Sign bit set with magnitude 0 ("minus zero") stands for Int16.MinValue.
                    if (sample == 1)
                    {
                        unpackedValue = Int16.MinValue;
                    }
                    else
                    {
                        unpackedValue = (Int16)(-((sample >> 1) & 0x7FFF));
                    }
                }
                
                // The sum wraps in 16 bits, matching the wrapped difference taken by Compress.
                Int16 originalDataSample = (Int16)(originalData + unpackedValue);
                
                output[j++]       = originalDataSample;
                originalData      = originalDataSample;
            }

            return j;
        }


        /// <summary>
        /// Compression/decompression ID. Must be one byte large.
        /// </summary>
        public byte ID()
        {
            return 1;
        }
    }
}
