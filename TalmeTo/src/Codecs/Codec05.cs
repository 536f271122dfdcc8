/*
 * Packs 16-bit samples as mapped second differences: each sample minus twice the one before plus
 * the one before that, with zeros assumed before the start. It uses two block kinds. A 10-bit run
 * block covers 2 to 64 zero symbols, and a regular block has an 8-bit header and up to sixteen
 * symbols of one width. Compress first computes every symbol and its bit width, then walks them,
 * giving each regular block the width and length with the fewest bits per symbol. Decompress reads
 * all blocks into output as raw symbols, then unmaps them and sums twice to rebuild the samples.
 */
using System;

namespace TalmeTo.Codecs
{
    /// <summary>
    ///     Codec 05: Adaptive Golomb FVL of Deltas
    /// </summary>
    public class Codec05 : IShortCodec
    {
        /// <summary>
        /// Numerical compression algorithm 3b: Variable length on an integer number (8) of bits (each symbol
        /// have the same number of bits). And also two no. of zeroes as entire symbols. Notice: we can't
        /// have the same bit width on zero and other unless all are zero.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <returns>Size (in bytes) of output.</returns>
        public int Compress(Int16[] input, byte[] output)
        {
            int writeIndex = 0;
            int readIndex = 0;
            int inputMaxSize = input.Length;

            // difference holds each mapped symbol and mappedDifference holds that symbol's bit
            // width from GetBitwidth. Both are indexed like input.
            Int16[] difference = new Int16[input.Length];
            UInt16[] mappedDifference = new UInt16[input.Length];

            // Pre-calculate the double difference, it's value and it's bitwidth.
            for (int i = 0; i < input.Length; i++)
            {
                Int16 doubleDifference;
                // Samples before index 0 count as zero, so index 1 uses x1 - 2*x0 and index 0 uses
                // x0. Decompress starts its sums from the same zeros. For example, {5, 7, 10}
                // gives 5, -3, 1, mapped to 10, 7, 2.
                if (i > 1)
                {
                    doubleDifference = (Int16)(input[i] - 2 * input[i - 1] + input[i - 2]);
                }
                else if (i == 1)
                {
                    doubleDifference = (Int16)(input[1] - 2 * input[0]);
                }
                else
                {
                    doubleDifference = input[0];
                }
                //Map the difference (here likely double difference), to two new numbers. This goes from a varying to a constant bitwidth.
                Int16 mapping; 
                if (doubleDifference == Int16.MinValue)
                {
                    mapping = 1; // This number is 1 in mapped score.
                }
                else if (doubleDifference < 0)
                {
                    // Magnitudes above 16383 give a negative short here, which GetBitwidth sizes
                    // as 16 bits.
                    mapping = (short)(((-doubleDifference) << 1) | 1);

                }
                else
                {
                    mapping = (short)(doubleDifference << 1);
                }

                difference[i] = mapping;
                mappedDifference[i] = Util.GetBitwidth(mapping);
            }

            // Each pass writes one block and moves readIndex by the number of symbols it covered.
            while (readIndex < inputMaxSize)
            {
                #region zeroesYES
                int maxNeededBitwidth = mappedDifference[readIndex];
                int subSample;
                // The write offset is taken before the branch because both block kinds begin at
                // this position.
                int bitShiftLeft = writeIndex % 8; //  First unpopulated bits.
                int bitShiftRight = writeIndex / 8;
                // A run block is used only when at least two symbols in a row are zero; a lone
                // zero goes into a regular block. The length test keeps the lookahead inside the
                // array.
                if (maxNeededBitwidth == 0 && readIndex < inputMaxSize - 1 && mappedDifference[readIndex + 1] == 0)
                {
                    subSample = 2; // If the first subsample has bit length zero we need at least two zeroes.
                    // A run holds at most 64 symbols, since the count minus one must fit six bits.
                    for (int j = readIndex + 2; j < inputMaxSize && j < readIndex + 64; j++) // Add zeroes.
                    {
                        if (mappedDifference[j] == 0)
                        {
                            subSample++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // The run is written as a 10-bit field whose value is the count minus one (1
                    // to 63). Its top four bits are therefore zero, which is how Decompress tells
                    // a run from a regular block, whose first nibble is never zero.
                    ushort zeroHeader = (ushort)(subSample - 1); //0xx.
                    // With an offset below 6, the ten bits end within the next byte. The first
                    // byte gets the high 8-offset bits after the bits it keeps, and the next byte
                    // gets the low offset+2 bits at its top. Larger offsets take the three-byte
                    // path.
                    if (bitShiftLeft < 6)
                    {
                        int bitShift2 = bitShiftLeft + 2;
                        int bitShiftRight3 = 8 - bitShift2;
                        byte important = (byte)(zeroHeader >> bitShift2);
                        byte important2 = (byte)(zeroHeader << bitShiftRight3);
                        output[bitShiftRight] = (byte)((output[bitShiftRight] >> (8 - bitShiftLeft)) << (8 - bitShiftLeft) | important);
                        output[bitShiftRight + 1] = important2;
                    }
                    else
                    {
                        int bitShift2 = bitShiftLeft + 2;
                        int bitShift3 = bitShift2 - 8;
                        int bitShiftRight3 = 16 - bitShift2;
                        byte important = (byte)(zeroHeader >> bitShift2);
                        byte important2 = (byte)(zeroHeader >> bitShift3);
                        byte important3 = (byte)(zeroHeader << bitShiftRight3);
                        output[bitShiftRight] = (byte)((output[bitShiftRight] >> (8 - bitShiftLeft)) << (8 - bitShiftLeft) | important);
                        output[bitShiftRight + 1] = important2;
                        output[bitShiftRight + 2] = important3;
                    }


                    writeIndex += 10;
                }
                #endregion
                else
                {
                    #region Regular
                    // Regular widths are at least 2. The header's top nibble holds width minus
                    // one, and width 1 would write a zero nibble that Decompress would read as a
                    // run block.
                    maxNeededBitwidth = (byte)(maxNeededBitwidth < 2 ? 2 : maxNeededBitwidth);
                    double averageSymbolSize = Double.MaxValue;
                    int optimalSubSample = 1;
                    // The width loop always runs at least once, because widths never exceed 16, so
                    // these starting values are always replaced.
                    int optimalMaxBitwidth = 16;

                    int maxBitwidth = 16;
                    // The count is stored minus one in four bits, so a regular block holds at most
                    // sixteen symbols.
                    int symbolMoldUpLimit = 16;

                    // Tries every width from the first symbol's up to 16 and keeps the one with
                    // the lowest average cost per symbol, header included.
                    for (int j = maxNeededBitwidth; j <= maxBitwidth; j++)
                    {
                        int subSampleLength = 1;

                        // Set optimal subsample length for current maxNeededBitwidth.
                        while (subSampleLength < symbolMoldUpLimit && readIndex + subSampleLength < inputMaxSize && mappedDifference[readIndex + subSampleLength] <= j)
                        {
                            int zeroes = 0;
                            // Counts the zero symbols straight ahead of the candidate next symbol,
                            // within the 16-symbol window.
                            for (int k = readIndex + subSampleLength; k < readIndex + symbolMoldUpLimit && k < inputMaxSize; k++)
                            {
                                if (mappedDifference[k] == 0)
                                {
                                    zeroes++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // If the zeros ahead would cost more than 10 bits at width j, the
                            // block stops before them so a run block can carry them. For j = 4,
                            // three zeros cost 12 bits and end the block.
                            if (zeroes * j > 10)
                            {
                                break;
                            }
                            subSampleLength++;
                        }

                        // Calculate if the new candidates bit length is better.
                        int bitBudget = 8 + j * subSampleLength;
                        double averageSymbolSize2 = ((double)bitBudget / subSampleLength);
                        if (averageSymbolSize2 < averageSymbolSize)
                        {
                            averageSymbolSize = averageSymbolSize2;
                            optimalMaxBitwidth = j;
                            optimalSubSample = subSampleLength;
                        }
                    }
                    maxNeededBitwidth = optimalMaxBitwidth;
                    subSample = optimalSubSample;

                    // The top nibble is the width minus one (1 to 15, as width is 2 to 16) and the
                    // low nibble the count minus one. This is the reverse of the Codec04 header
                    // order.
                    byte start_block = (byte)(((maxNeededBitwidth - 1) << 4) | (subSample - 1));
                    // An unaligned header keeps the earlier bits of the current byte and spills
                    // its low bits into the top of the next byte, which is written whole since
                    // nothing follows yet.
                    if (bitShiftLeft != 0)
                    {
                        int bitShiftLeft2 = bitShiftLeft;
                        int bitShiftRight2 = 8 - bitShiftLeft2;
                        byte important = (byte)(start_block >> bitShiftLeft2);
                        byte important2 = (byte)(start_block << bitShiftRight2);
                        output[bitShiftRight] = (byte)((output[bitShiftRight] >> (8 - bitShiftLeft)) << (8 - bitShiftLeft) | important);
                        output[bitShiftRight + 1] = important2;
                    }
                    else
                    {
                        output[bitShiftRight] = start_block;
                    }


                    writeIndex += 8;
                    // Symbols are written most significant bit first across one, two or three
                    // bytes, in the same way as Codec04.
                    for (int i = 0; i < subSample; i++)
                    {
                        bitShiftLeft = writeIndex % 8; //  First unpopulated bits.
                        bitShiftRight = writeIndex / 8;
                        Int16 sample = difference[readIndex + i];
                        if (bitShiftLeft + maxNeededBitwidth <= 8) // Byte is large enough.
                        {
                            int left = 8 - bitShiftLeft;
                            int right = sample << (left - maxNeededBitwidth);
                            output[bitShiftRight] = (byte)((output[bitShiftRight] >> left) << left | right);
                        }
                        else if (bitShiftLeft + maxNeededBitwidth <= 16)
                        {
                            int important = bitShiftLeft + maxNeededBitwidth - 8;
                            int bitShiftRight2 = 8 - important;
                            byte important2 = (byte)(sample >> important);
                            byte important3 = (byte)(sample << bitShiftRight2);
                            output[bitShiftRight] = (byte)((output[bitShiftRight] >> (8 - bitShiftLeft)) << (8 - bitShiftLeft) | important2);
                            output[bitShiftRight + 1] = important3;
                        }
                        else
                        {
                            int important = bitShiftLeft + maxNeededBitwidth - 8;
                            int important2 = important - 8;
                            int bitShiftRight2 = 16 - important;
                            // The mask drops the sign bits a negative short gains when it is
                            // shifted as an int, leaving only the width bits.
                            byte important3 = (byte)((sample & Util.GetMaskAtBitwidth(maxNeededBitwidth)) >> important);
                            byte important4 = (byte)(sample >> important2);
                            byte important5 = (byte)(sample << bitShiftRight2);
                            output[bitShiftRight] = (byte)((output[bitShiftRight] >> (8 - bitShiftLeft)) << (8 - bitShiftLeft) | important3);
                            output[bitShiftRight + 1] = important4;
                            output[bitShiftRight + 2] = important5;
                        }
                        writeIndex += maxNeededBitwidth;
                    }
                    #endregion
                }
                // Both branches set subSample, so readIndex skips exactly the symbols the block
                // holds.
                readIndex += subSample;
            }
            // Rounded up to whole bytes; empty input returns 0.
            return Util.BitLengthToByteLength(writeIndex);
        }

        /// <summary>
        /// Reverses Rice + FVL compression with RLE codes, addapted to be able to decompress my codec.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="inputBytesUsed"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        public int Decompress(byte[] input, int inputBytesUsed, Int16[] output)
        {
            // Starts at bit 0, because this format has no leading bytes.
            int inputIndex = 0;
            int outputIndex = 0;

            // The smallest block of either kind is ten bits, so no real block starts in the last
            // used byte. The padding there is never read.
            while (inputIndex / 8 < inputBytesUsed - 1)
            {
                int readShiftLeft = (inputIndex) % 8;

                int readShiftRight = inputIndex / 8;
                // zeroes first holds the block's leading nibble plus one. In a regular block that
                // is the symbol width, and it is used as such below.
                int zeroes;

                // The nibble fits the current byte when the offset is below 5; otherwise its low
                // bits come from the next byte.
                if (readShiftLeft < 5)
                {
                    // The byte cast drops the bits before the offset, and the right shift by 4
                    // leaves the nibble.
                    zeroes = ((byte)(input[readShiftRight] << readShiftLeft)) >> (4);
                }
                else
                {
                    zeroes = ((byte)(input[readShiftRight] << readShiftLeft)) >> (4);
                    zeroes |= (input[readShiftRight + 1] >> (12 - readShiftLeft));
                }
                zeroes++;

                inputIndex += 4;

                readShiftLeft = (inputIndex) % 8;

                readShiftRight = inputIndex / 8;

                int maxBitLength;
                

                // A leading nibble of zero marks a run block. maxBitLength then holds the run
                // length, read from the next six bits plus one.
                if (zeroes < 2)
                {
                    // The six bits fit the current byte when the offset is below 3.
                    if (readShiftLeft < 3)
                    {
                        maxBitLength = (input[readShiftRight] << readShiftLeft) >> 2;
                    }
                    else
                    {
                        maxBitLength = ((byte)(input[readShiftRight] << readShiftLeft)) >> 2;
                        maxBitLength |= (input[readShiftRight + 1] >> (10 - readShiftLeft));
                    }
                    maxBitLength++;
                    inputIndex += 6;

                    for (int j = 0; j < maxBitLength; j++) // Decompress RLE.
                    {
                        // Zero symbols unmap to a second difference of zero, so the run continues
                        // the current slope. After 5 and 7, a run of two gives 9 and 11.
                        output[outputIndex + j] = 0;
                    }
                }
                else
                {

                    // In a regular block the next nibble is the count minus one, held in
                    // maxBitLength, and each symbol is zeroes bits wide.
                    if (readShiftLeft < 5)
                    {
                        maxBitLength = ((byte)(input[readShiftRight] << readShiftLeft)) >> 4;
                    }
                    else
                    {
                        maxBitLength = ((byte)(input[readShiftRight] << readShiftLeft)) >> 4;
                        maxBitLength |= (input[readShiftRight + 1] >> (12 - readShiftLeft));
                    }
                    maxBitLength++;
                    inputIndex += 4;

                    for (int j = 0; j < maxBitLength; j++) //Decompress regular block.
                    {
                        readShiftLeft = (inputIndex) % 8; // How many bits are in the first input index, offset.

                        readShiftRight = inputIndex / 8;
                        // Reads each symbol from one, two or three bytes, in the same way as the
                        // writer placed it.
                        if (readShiftLeft + zeroes <= 8)
                        {
                            int readShiftRight2 = 8 - (readShiftLeft + zeroes);
                            output[outputIndex + j] = (short)((byte)(input[readShiftRight] << readShiftLeft) >> (readShiftRight2 + readShiftLeft));
                        }
                        else if (readShiftLeft + zeroes <= 16)
                        {
                            int readShiftImportant2 = readShiftLeft + zeroes - 8;
                            int readShiftLeft3 = 8 - readShiftImportant2;
                            int important = (byte)(input[readShiftRight] << readShiftLeft) >> readShiftLeft;
                            int important2 = input[readShiftRight + 1] >> readShiftLeft3;
                            output[outputIndex + j] = (short)((important << readShiftImportant2) | important2);
                        }
                        else
                        {
                            int readShiftImportant2 = readShiftLeft + zeroes - 8;
                            int readShiftImportant3 = readShiftImportant2 - 8;
                            int readShiftLeft3 = 16 - readShiftImportant2;

                            int important = (byte)(input[readShiftRight] << readShiftLeft) >> readShiftLeft;
                            int important2 = (input[readShiftRight+1]);
                            int important3 = (input[readShiftRight + 2] >> readShiftLeft3);
                            output[outputIndex + j] = (short)((important << readShiftImportant2) | (important2 << readShiftImportant3) | important3);
                        }

                        inputIndex += zeroes;
                    }
                }

                // Both block kinds advance the output by maxBitLength samples.
                outputIndex += maxBitLength;
                readShiftRight = inputIndex / 8;
                readShiftLeft = (inputIndex) % 8;
            }

            // A second pass turns the decoded symbols in output into samples in place.
            Int16 start = 0;
            Int16 doubleIntergration;
            for (int i = 0; i < outputIndex; i++)
            {
                #region Golomb Rice
                short mapped = output[i];
                Int16 doublePointerDifference;
                // Undoes the mapping: 1 is Int16.MinValue, even symbols are positive and odd ones
                // negative. The 0x7FFF mask keeps 16-bit symbols to their 15-bit magnitude.
                if (mapped == 1)
                {
                    doublePointerDifference = Int16.MinValue;
                }
                else if ((mapped & 1) == 0)
                {
                    doublePointerDifference = (short)((mapped >> 1) & 0x7FFF);
                }
                else
                {
                    doublePointerDifference = (short)(-((mapped >> 1) & 0x7FFF));
                }
                #endregion
                #region Double integration
                // start carries the running first difference. Each second difference adds to it,
                // and each sample is the previous sample plus it. For example, symbols 10, 7, 2
                // unmap to 5, -3, 1, giving first differences 5, 2, 3 and samples 5, 7, 10.
                doubleIntergration = (Int16)(doublePointerDifference + start);
                if (i > 0)
                {
                    output[i] = (Int16)(output[i - 1] + doubleIntergration);
                }
                else
                {
                    output[i] = doubleIntergration;
                }
                start = doubleIntergration;
                #endregion
            }
            // This is the number of samples restored; output must be large enough for all of them.
            return outputIndex;
        }

        /// <summary>
        /// Compression/decompression ID. Must be one byte large.
        /// </summary>
        public byte ID()
        {
            return 5;
        }
    }
}
