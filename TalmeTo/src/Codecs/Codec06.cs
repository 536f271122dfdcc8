/*
 * Packs 16-bit samples as mapped second differences, with zeros assumed before the start, in the
 * block layout of Codec04. Symbols go into blocks of up to sixteen, each with one width and an
 * 8-bit header: count minus one in the top nibble, width minus one in the low nibble. Compress
 * leaves the first two output bytes unwritten, starts at bit 16 and back-fills each header once
 * its block closes. Decompress reads the same layout and integrates twice, keeping the running
 * first difference across blocks.
 */
using System;
namespace TalmeTo.Codecs
{
    /// <summary>
    ///     Codec 06: Adaptive Golomb FVL of Deltas
    /// </summary>
    public class Codec06 : IShortCodec
    {
        /// <summary>
        /// Numerical compression algorithm: Variable length on an integer number (8) of bits (each symbol
        /// have the same number of bits). There are also bits left out of bit length N, to represent 
        /// additional symbols. If the symbol is even it corresponds to the x >= 0 case, the odd one to 
        /// x &lt; 0. So 0 = 0, 2 = 1, 3 = -1, 4 = 2, 5 = -2 and so on, and 1 = -32768.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <returns>Size (in bytes) of output.</returns>
        public int Compress(Int16[] input, byte[] output)
        {
            int size = input.Length;

            // Bits 0 to 15 are skipped, so the returned count includes two bytes never written
            // here. An empty input returns 2.
            int outIndex         = 16; // Start index in bits, where bits are actually written.
            // The count is stored minus one in four bits, so 16 is the most a block can hold.
            int maxSymbolAmount  = 16; // Don't include more than sixteen values in each block.

            int lookbackIndex = 0;
            while (lookbackIndex < size)
            {
                byte maxNeededBitwidth = 0;
                byte symbolAmount = 0;
                // Eight bits are reserved for the header, which is written once the block's count
                // is known.
                int symbolLengthIndex = outIndex; // Bit length and nr of symbols field for this block.
                outIndex += 8;

                while (symbolAmount < maxSymbolAmount && lookbackIndex + symbolAmount < size)
                {
                    short doubleDifference;
                    // Second differences read back across block edges from input, so a block break
                    // needs no restart. Index 1 uses input[1] - 2*input[0] and index 0 the sample
                    // itself, as if zeros came before. For example, {5, 7, 10} gives 5, -3, 1,
                    // mapped to 10, 7, 2.
                    if (lookbackIndex + symbolAmount > 1)
                    {
                        doubleDifference = (short)(input[lookbackIndex + symbolAmount] - 2 * input[lookbackIndex + symbolAmount - 1] + input[lookbackIndex + symbolAmount - 2]);
                    }
                    else if (lookbackIndex + symbolAmount == 1)
                    {
                        doubleDifference = (short)((input[1] - 2 * input[0]));
                    }
                    else
                    {
                        doubleDifference = input[0];
                    }
                    //Map the difference (here likely double difference), to two new numbers. This goes from a varying to a constant bitwidth.
                    Int16 mappedDifference; // 0 -> 0, 1 -> 2, -1 -> 3 and so on; -32768 -> 1.
                    if (doubleDifference == Int16.MinValue)
                    {
                        mappedDifference = 1;
                    }
                    else if (doubleDifference < 0)
                    {
                        // Magnitudes above 16383 give a negative short here, which GetBitwidth
                        // sizes as 16 bits and Decompress restores through its 0x7FFF mask.
                        mappedDifference = (short)(((-doubleDifference) << 1) | 1);

                    }
                    else
                    {
                        mappedDifference = (short)(doubleDifference << 1);
                    }

                    byte symbolBitwidth = Util.GetBitwidth(mappedDifference);

                    if (symbolAmount == 0)
                    {
                        // A width of at least one lets zeros be stored and keeps width minus one
                        // inside the header nibble.
                        maxNeededBitwidth = (byte)(symbolBitwidth > 0 ? symbolBitwidth : 1); // If all symbols are zero we wan't all of them to have bit width one.
                    }
                    else
                    {
                        // A block opened at width 10 accepts later symbols of width 2 to 10. A
                        // wider or much narrower symbol closes it and opens the next block.
                        if (symbolBitwidth < maxNeededBitwidth - 8 || symbolBitwidth > maxNeededBitwidth)
                        {
                            break;
                        }
                    }

                    int writeShiftLeft = outIndex % 8; //  First unpopulated bits.
                    int writeShiftRight = outIndex / 8;
                    // The symbol is written most significant bit first, into one, two or three
                    // bytes depending on offset plus width.
                    if (writeShiftLeft + maxNeededBitwidth <= 8) // Byte is large enough.
                    {
                        int left = 8 - writeShiftLeft;
                        int right = (mappedDifference << (left - maxNeededBitwidth));
                        output[writeShiftRight] = (byte)((output[writeShiftRight] >> left) << left | right);
                    }
                    else if (writeShiftLeft + maxNeededBitwidth <= 16)
                    {
                        int left2 = writeShiftLeft + maxNeededBitwidth - 8;
                        int left = 8 - left2;
                        byte important = (byte)(mappedDifference >> left2);
                        byte important2 = (byte)(mappedDifference << left);
                        // Keeps the bits already written at the top of this byte. The next byte is
                        // overwritten whole because nothing after it exists yet.
                        output[writeShiftRight] = (byte)((output[writeShiftRight] >> (8 - writeShiftLeft)) << (8 - writeShiftLeft) | important);
                        output[writeShiftRight + 1] = important2;
                    }

                    #region old 24-bits
                    else
                    {
                        int left2 = writeShiftLeft + maxNeededBitwidth - 8;
                        int left3 = left2 - 8;
                        int left = 16 - left2;
                        // The mask drops the sign bits a negative short gains when it is shifted
                        // as an int.
                        byte important = (byte)((mappedDifference & Util.GetMaskAtBitwidth(maxNeededBitwidth)) >> left2);
                        byte important3 = (byte)(mappedDifference >> left3);
                        byte important2 = (byte)(mappedDifference << left);
                        output[writeShiftRight] = (byte)((output[writeShiftRight] >> (8 - writeShiftLeft)) << (8 - writeShiftLeft) | important);
                        output[writeShiftRight + 1] = important3;
                        output[writeShiftRight + 2] = important2;
                    }

                    #endregion

                    
            outIndex += maxNeededBitwidth;
                    symbolAmount++;
                }



                
        // For {5, 7, 10}, symbols 10, 7, 2 have widths 4, 3, 2 and share one 4-bit block. The
        // header is (2 << 4) | 3 = 0x23, the data ends at bit 36, and Compress returns 5.
        byte start_block = (byte)(((symbolAmount - 1) << 4) | (maxNeededBitwidth - 1));
                if (symbolLengthIndex % 8 == 0)
                {
                    output[symbolLengthIndex / 8] = start_block;
                }
                else
                {
                    // An unaligned header keeps the bits before it in the first byte. Its low bits
                    // go to the top of the next byte, whose lower bits already hold the first
                    // symbol and are kept.
                    int leftShiftWrite = symbolLengthIndex % 8;
                    int rightShiftWrite = 8 - leftShiftWrite;

                    int left = start_block >> leftShiftWrite;
                    int right = start_block << rightShiftWrite;
                    output[symbolLengthIndex / 8] = (byte)((output[symbolLengthIndex / 8] >> (8 - (symbolLengthIndex % 8))) << (8 - (symbolLengthIndex % 8)) | left);
                    output[symbolLengthIndex / 8 + 1] = (byte)(((byte)((byte)(output[symbolLengthIndex / 8 + 1] << (symbolLengthIndex % 8)) >> (symbolLengthIndex % 8))) | right);
                }

                // The next block starts at the first sample this block did not take.
                lookbackIndex += symbolAmount;
            }
            // Rounded up to whole bytes, including the two skipped ones.
            return Util.BitLengthToByteLength(outIndex);
        }

        /// <summary>
        /// Reverses Rice + FVL compression.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="inputBytesUsed">Length of input array (in bytes) and is used to stop potentially using bits in a skip-code.</param>
        /// <param name="output"></param>
        /// <returns></returns>
        public int Decompress(byte[] input, int inputBytesUsed, Int16[] output)
        {
            // Skips the same two leading bytes that Compress leaves unwritten.
            int inputIndex       = 16;
            int outputIndex      = 0;
            // Holds the running first difference rather than a sample, and carries across blocks.
            int previousSample   = 0;
            // A real block needs at least nine bits, so its header never starts in the last used
            // byte. The loop stops there and leaves the padding unread.
            while (inputIndex / 8 < inputBytesUsed - 1)
            {
                int symbolAmount;
                int maxBitLength;
                int index0 = inputIndex / 8;

                // An aligned header is read directly; otherwise its high bits come from this byte
                // and its low bits from the next.
                if (inputIndex % 8 == 0)
                {
                    symbolAmount = (input[index0] >> 4) + 1;
                    maxBitLength = (input[index0] & 0xF) + 1;
                }
                else
                {
                    int leftpart  = (inputIndex) % 8;
                    int rightpart = 8 - leftpart;
                    
                    byte predual  = (byte)(input[index0] << leftpart);
                    predual      |= (byte)(input[index0 + 1] >> rightpart);
                    symbolAmount  = (predual >> 4) + 1;
                    maxBitLength  = (predual & 0xF) + 1;
                }
                
                inputIndex      += 8;
                int symbolIndex  = 0;

                while (symbolIndex < symbolAmount)
                {
                    int readShiftLeft2    = (inputIndex) % 8; // How many bits are in the first input index, offset.
                    int index             = (inputIndex) / 8;
                    short compressedSymbol;
                    short uncompressedDifference;
                    short doublePointerDifference;
                    int doubleIntegration;


                    // Reads the symbol from one, two or three bytes, mirroring the writer.
                    if (readShiftLeft2 + maxBitLength <= 8)
                    {
                        int readShiftRight       = 8 - (readShiftLeft2 + maxBitLength);
                        compressedSymbol  = (short)((byte)(input[index] << readShiftLeft2) >> (readShiftRight + readShiftLeft2));
                    }
                    else if (readShiftLeft2 + maxBitLength <= 16)
                    {
                        int readShiftImportant2 = readShiftLeft2 + maxBitLength - 8;
                        int readShiftLeft3      = 8 - readShiftImportant2;
                        int important           = (byte)(input[index] << readShiftLeft2) >> readShiftLeft2;
                        int important2          = input[index + 1] >> readShiftLeft3;
                        compressedSymbol        = (short)((important << readShiftImportant2) | important2);
                    }
                    
                    #region old 24-bits
                    else
                    {
                        int readShiftImportant2 = readShiftLeft2 + maxBitLength - 8;
                        int readShiftImportant3 = readShiftImportant2 - 8;
                        int readShiftLeft3      = 16 - readShiftImportant2;

                        int important           = (byte)(input[index] << readShiftLeft2) >> readShiftLeft2;
                        int important2          = (input[index + 1]);
                        int important3          = (input[index + 2] >> readShiftLeft3);
                        compressedSymbol        = (short)((important << readShiftImportant2) | (important2 << readShiftImportant3) | important3);
                    }

                    #endregion
                    
                    #region Golomb Rice
                    doublePointerDifference = compressedSymbol;
                    // Undoes the mapping: 1 is Int16.MinValue, even symbols are positive and odd
                    // ones negative. The 0x7FFF mask trims 16-bit symbols to their 15-bit
                    // magnitude.
                    if (doublePointerDifference == 1)
                    {
                        uncompressedDifference = Int16.MinValue;
                    }
                    else if ((doublePointerDifference & 1) == 0)
                    {
                        uncompressedDifference = (short)((doublePointerDifference >> 1) & 0x7FFF);
                    }
                    else
                    {
                        uncompressedDifference = (short)(-((doublePointerDifference >> 1) & 0x7FFF));
                    }
                    #endregion

                    #region Double integration
                    // Adds the second difference to the running first difference, then adds that
                    // to the previous output sample. For example, symbols 10, 7, 2 unmap to 5, -3,
                    // 1, giving first differences 5, 2, 3 and samples 5, 7, 10.
                    doubleIntegration     =  uncompressedDifference + previousSample;
                    
                    // The first sample has no predecessor, so 0 is used, matching the zeros
                    // Compress assumes.
                    int finalValue = doubleIntegration + (outputIndex > 0 ? output[outputIndex - 1] : 0);

                    // Cast to short so the running difference wraps the same way as Compress's
                    // short arithmetic.
                    previousSample        = (short)doubleIntegration;
                    #endregion

                    output[outputIndex++] = (short)finalValue;

                    symbolIndex++;
                    inputIndex += maxBitLength;
                }
            }

            // This is the number of samples restored; output must be large enough for all of them.
            return outputIndex;
        }


        /// <summary>
        /// Compression/decompression ID. Must be one byte large.
        /// </summary>
        public byte ID()
        {
            return 6;
        }
    }
}
