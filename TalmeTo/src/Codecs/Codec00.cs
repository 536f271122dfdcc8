using System;

namespace TalmeTo.Codecs
{
    /// <summary>
    ///     Compaction algorithm no. 0
    /// </summary>
    public class Codec00 : IShortCodec
    {
        /// <summary>
        /// Save the data as two bytes after each other without any other compression.
        /// </summary>
        public int Compress(Int16[] input, byte[] output)
        {
            // Stores each sample big-endian in two bytes, so output must hold at least 2 *
            // input.Length bytes. For example, -2 (0xFFFE) becomes FF FE.
            int dataLen = input.Length;

            for (int i = 0; i < dataLen; i++)
            {
                output[2 * i]     = (byte)(input[i] >> 8);
                output[2 * i + 1] = (byte)input[i];
            }

            return 2 * dataLen;
        }

        /// <summary>
        /// Decompress two bytes per value
        /// </summary>
        /// <returns>Number of data points that were decompressed</returns>
        public int Decompress(byte[] input, int inputBytesUsed, Int16[] output)
        {
            int dataLen = 0;
            // Reads byte pairs until inputBytesUsed is reached. The returned count is the number
            // of samples written.
            while (2 * dataLen < inputBytesUsed)
            {
                output[dataLen]  = (short)(input[2 * dataLen] << 8);
                // The low byte is unsigned, so OR-ing it in adds no sign bits and the high byte
                // alone carries the sign.
                output[dataLen] |= input[2 * dataLen + 1];
                dataLen++;
            }

            return dataLen;
        }

        /// <summary>
        /// Compression/decompression ID. Must be one byte large.
        /// </summary>
        public byte ID()
        {
            return 0;
        }
    }
}
