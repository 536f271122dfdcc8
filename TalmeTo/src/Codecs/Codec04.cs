/*
 * Packs 16-bit samples as first differences into blocks and unpacks them again. Each block holds
 * up to sixteen symbols, all of one bit width. Compress maps each difference to a non-negative
 * symbol (0, 1, -1, 2 become 0, 2, 3, 4; Int16.MinValue becomes 1). The first symbol of a block
 * sets its width, and the block closes when a symbol is wider or more than eight bits narrower.
 * Its 8-bit header is back-filled once the count is known. Both methods start at bit 16, and
 * Compress never writes the first two output bytes.
 */
using System;

namespace TalmeTo.Codecs
{
    /// <summary>
    ///     Codec 04: Adaptive Golomb FVL
    /// </summary>
    public class Codec04 : IShortCodec
    {
        /// <summary>
        /// Numerical compression algorithm 2: Variable length on an integer number (8) of bits (each symbol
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

            // Bits 0 to 15 are skipped, so the returned byte count includes two bytes this method
            // never writes, and Decompress skips the same two. An empty input returns 2.
            int outIndex         = 16; // Start index in bits, where bits are actually written.
            // The count is stored minus one in the header's top nibble, so 16 is the most a block
            // can hold.
            int maxSymbolAmount  = 16; // Don't include more than sixteen values in each block.

            int lookbackIndex = 0;
            while (lookbackIndex < size)
            {
                byte maxNeededBitwidth = 0;
                byte symbolAmount = 0;
                // The symbol count is only known once the inner loop ends, so the header's bit
                // position is remembered and eight bits are reserved for it here. The header is
                // filled in after the loop.
                int symbolLengthIndex = outIndex; // Bit length and nr of symbols field for this block.
                outIndex += 8;

                while (symbolAmount < maxSymbolAmount && lookbackIndex + symbolAmount < size)
                {
                    short sample = input[lookbackIndex + symbolAmount];
                    short difference;

                    // Differences reach back across block edges to the previous input sample, so a
                    // new block needs no restart. Only the very first sample stands as its own
                    // difference.
                    if (lookbackIndex + symbolAmount > 0)
                    {
                        difference = (short)(sample - input[lookbackIndex + symbolAmount - 1]);
                    }
                    else
                    {
                        difference = sample;
                    }
                    
                    short mappedDifference; // 0 -> 0, 1 -> 2, -1 -> 3 and so on; -32768 -> 1.
                    if (difference == Int16.MinValue)
                    {
                        mappedDifference = 1;
                    }
                    else if (difference < 0)
                    {
                        // Magnitudes up to 16383 give 3 to 32767 here. Larger magnitudes give a
                        // negative short, which GetBitwidth sizes as 16 bits and which Decompress
                        // still restores through its 0x7FFF mask.
                        mappedDifference = (short)(((-difference) << 1) | 1);
                        
                    }
                    else
                    {
                        mappedDifference = (short)(difference << 1);
                    }

                    byte symbolBitwidth = Util.GetBitwidth(mappedDifference);

                    if (symbolAmount == 0)
                    {
                        // A width of at least one lets an all-zero block be stored, and keeps
                        // width minus one inside the header nibble.
                        maxNeededBitwidth = (byte)(symbolBitwidth > 0 ? symbolBitwidth : 1); // If all symbols are zero we wan't all of them to have bit width one.
                    }
                    else
                    {
                        // A later symbol ends the block, and opens the next one, if it needs more
                        // bits than the block has or more than eight fewer. For example, in a
                        // 12-bit block a 3-bit symbol ends it (3 < 4), so a narrow run is not
                        // stored at 12 bits each.
                        if (symbolBitwidth < maxNeededBitwidth - 8 || symbolBitwidth > maxNeededBitwidth)
                        {
                            break;
                        }
                    }

                    // Symbols are written most significant bit first, starting at bit outIndex.
                    // The offset within the byte decides whether a symbol lands in one, two or
                    // three bytes.
                    int writeShiftLeft = outIndex % 8; //  First unpopulated bits.
                    int writeShiftRight = outIndex / 8;
                    if (writeShiftLeft + maxNeededBitwidth <= 8) // Byte is large enough.
                    {
                        int left = 8 - writeShiftLeft;
                        int right = (mappedDifference << (left - maxNeededBitwidth));
                        // Keeps the bits already written at the top of this byte, clears the rest,
                        // and ORs the symbol in so that it ends at bit offset plus width.
                        output[writeShiftRight] = (byte)((output[writeShiftRight] >> left) << left | right);
                    }
                    else if (writeShiftLeft + maxNeededBitwidth <= 16)
                    {
                        // left2 bits spill into the next byte. The high part goes into the low end
                        // of the current byte, and the low left2 bits go to the top of the next
                        // byte. That byte is overwritten whole because nothing after it has been
                        // written yet.
                        int left2 = writeShiftLeft + maxNeededBitwidth - 8;
                        int left = 8 - left2;
                        byte important = (byte)(mappedDifference >> left2);
                        byte important2 = (byte)(mappedDifference << left);
                        output[writeShiftRight] = (byte)((output[writeShiftRight] >> (8 - writeShiftLeft)) << (8 - writeShiftLeft) | important);
                        output[writeShiftRight + 1] = important2;
                    }

                    #region old 24-bits
                    else
                    {
                        int left2 = writeShiftLeft + maxNeededBitwidth - 8;
                        int left3 = left2 - 8;
                        int left = 16 - left2;
                        // This path is taken when offset plus width exceeds 16. The mask drops the
                        // sign bits that a negative short gains when it is shifted as an int.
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



                
        // The top nibble holds the count minus one and the low nibble the width minus one. For
        // example, {5, 6, 6} gives differences 5, 1, 0 and symbols 10, 2, 0 of widths 4, 2, 0. All
        // three fit one 4-bit block, so header 0x23 sits at bit 16, the symbols fill bits 24 to
        // 35, and Compress returns 5.
        byte start_block = (byte)(((symbolAmount - 1) << 4) | (maxNeededBitwidth - 1));
                if (symbolLengthIndex % 8 == 0)
                {
                    output[symbolLengthIndex / 8] = start_block;
                }
                else
                {
                    // An unaligned header straddles two bytes. Its high bits fill the low end of
                    // the first byte, keeping the bits before them. Its low bits go to the top of
                    // the next byte, whose lower bits already hold this block's first symbol and
                    // are kept.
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
            int inputIndex = 16;
            int outputIndex = 0;
            // Stops once the next header would start in the last used byte or beyond. A real block
            // needs at least nine bits, so its header never starts there, and padding bits in the
            // final byte are never read as a block.
            while (inputIndex / 8 < inputBytesUsed - 1)
            {
                int symbolAmount;
                int maxBitLength;
                int index0 = inputIndex / 8;

                if (inputIndex % 8 == 0)
                {
                    symbolAmount = (input[index0] >> 4) + 1;
                    maxBitLength = (input[index0] & 0xF) + 1;
                }
                else
                {
                    int leftpart = (inputIndex) % 8;
                    int rightpart = 8 - leftpart;

                    // Joins the header's high bits, from the end of this byte, with its low bits
                    // from the top of the next byte.
                    byte predual = (byte)(input[index0] << leftpart);
                    predual |= (byte)(input[index0 + 1] >> rightpart);
                    symbolAmount = (predual >> 4) + 1;
                    maxBitLength = (predual & 0xF) + 1;
                }

                inputIndex += 8;

                int symbolIndex = 0;

                while (symbolIndex < symbolAmount)
                {
                    int readShiftLeft2 = (inputIndex) % 8; // How many bits are in the first input index, offset.
                    int index = (inputIndex) / 8;
                    short compressedSymbol;
                    short uncompressedDifference;
                    short finalValue;

                    // Mirrors the three write cases: the symbol sits in one, two or three bytes
                    // depending on offset plus width.
                    if (readShiftLeft2 + maxBitLength <= 8)
                    {
                        int readShiftRight = 8 - (readShiftLeft2 + maxBitLength);
                        // The shift through a byte cast drops the bits before the offset, and the
                        // right shift then leaves just the width bits.
                        compressedSymbol = (short)((byte)(input[index] << readShiftLeft2) >> (readShiftRight + readShiftLeft2));
                    }
                    else if (readShiftLeft2 + maxBitLength <= 16)
                    {
                        int readShiftImportant2 = readShiftLeft2 + maxBitLength - 8;
                        int readShiftLeft3 = 8 - readShiftImportant2;
                        int important = (byte)(input[index] << readShiftLeft2) >> readShiftLeft2;
                        int important2 = input[index + 1] >> readShiftLeft3;
                        compressedSymbol = (short)((important << readShiftImportant2) | important2);
                    }
                    
                    #region old
                    else
                    {
                        int readShiftImportant2 = readShiftLeft2 + maxBitLength - 8;
                        int readShiftImportant3 = readShiftImportant2 - 8;
                        int readShiftLeft3 = 16 - readShiftImportant2;

                        int important = (byte)(input[index] << readShiftLeft2) >> readShiftLeft2;
                        int important2 = (input[index + 1]);
                        int important3 = (input[index + 2] >> readShiftLeft3);
                        compressedSymbol = (short)((important << readShiftImportant2) | (important2 << readShiftImportant3) | important3);
                    }
                    #endregion

                    // Undoes the mapping: 1 is Int16.MinValue, even symbols are positive and odd
                    // ones negative. The 0x7FFF mask trims 16-bit symbols, which arrive as
                    // negative shorts, to their 15-bit magnitude.
                    if (compressedSymbol == 1)
                    {
                        uncompressedDifference = Int16.MinValue;
                    }
                    else if ((compressedSymbol & 1) == 0)
                    {
                        uncompressedDifference = (short)((compressedSymbol >> 1) & 0x7FFF);
                    }
                    else
                    {
                        uncompressedDifference = (short)(-((compressedSymbol >> 1) & 0x7FFF));
                    }

                    // Each sample is the previous output plus the difference, across block edges.
                    // The first sample is the difference itself, as in Compress.
                    if (outputIndex > 0)
                    {
                        finalValue = (short)(output[outputIndex - 1] + uncompressedDifference);
                    }
                    else
                    {
                        finalValue = uncompressedDifference;
                    }
                    output[outputIndex++] = finalValue;

                    symbolIndex++;
                    inputIndex += maxBitLength;
                }
            }

            // This is the number of samples written; output must be large enough for all of them.
            return outputIndex;
        }


        /// <summary>
        /// Compression/decompression ID. Must be one byte large.
        /// </summary>
        public byte ID()
        {
            return 4;
        }
    }
}
