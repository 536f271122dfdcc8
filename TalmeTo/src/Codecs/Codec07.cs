/*
 * Packs a short array into a byte buffer without loss and unpacks it again. Compress takes each
 * sample's difference from the one before, adds a stored offset, sign-folds the result, and writes
 * it most significant bit first. Values go into blocks of up to 16 that share one bit width. The
 * stream is the 16-bit offset, then for each block an 8-bit header followed by its values, with no
 * byte alignment anywhere. Decompress reads the same layout and rebuilds the samples by running
 * sums. Both methods set the deltaOffset field.
 */
using System;

namespace TalmeTo.Codecs
{
    public class Codec07 : IShortCodec{
        #region Fields
        /// <summary>
        /// Shift added to every delta before encoding; Compress sets it and stores it in the first
        /// two bytes, Decompress reads it back from there.
        /// </summary>
        private short deltaOffset;
        #endregion

        public int Compress(short[] input, byte[] output){

            // If Util.Median returns 3 for the deltas, deltaOffset is -3 and a rise of 3 between
            // samples is stored as 0.
            deltaOffset = BestDeltaOffset(input);

            int numValues = input.Length;
            int srcIdx = 0;
            // dstIdx counts bits, not bytes; the first 16 bits hold deltaOffset, high byte first.
            int dstIdx = 16;
            // Capped at 16 so that blockSize - 1 fits the header's upper 4 bits.
            int maxBlockSize = 16;

            //write deltaOffset into output;
            output[0] = (byte)(deltaOffset >> 8);
            output[1] = (byte)(deltaOffset);


            while(srcIdx < numValues){
                byte bitWidth = 0;
                byte blockSize = 0;

                int blockOffset = dstIdx; //index where to write the byte with block size and bitwidth

                dstIdx = dstIdx + 8; //reserve one byte to store blockSize and bitWidth later

                // A block ends after 16 values, at the end of input, or earlier when a value's
                // width breaks the width rule below.
                while(blockSize < maxBlockSize && srcIdx + blockSize < numValues){
                    short src = input[srcIdx + blockSize];
                    short delta;
                    // The first sample is stored as its own value, so the decoder can start its
                    // running sum from nothing.
                    if(srcIdx + blockSize > 0)
                        delta = (short)(src - input[srcIdx + blockSize - 1]);
                    else
                        delta = src;

                    // Short arithmetic wraps here, and Decompress undoes it with the same wrapping
                    // subtraction.
                    delta += deltaOffset;

                    short encoded;
                    // Sign folding: zero and positives become even (5 → 10), negatives odd (-3 →
                    // 7); 1 would mean negative zero, which cannot otherwise occur, so it is
                    // reused for short.MinValue, whose absolute value does not fit a short.
                    if(delta == short.MinValue)
                        encoded = 1;
                    else if(delta < 0)
                        encoded = (short)((Math.Abs(delta) << 1) | 1);
                    else
                        encoded = (short)(delta << 1);

                    int resultBitWidth = Util.GetBitwidth(encoded);

                    // The first value fixes the width, at least 1 bit so a zero still takes a
                    // slot; e.g. with width 12, values of width 4 to 12 are stored padded to 12
                    // bits, while 3 or 13 closes the block.
                    if(blockSize == 0)
                        bitWidth = (byte)Math.Max(1, resultBitWidth);
                    else{
                        //start new block if bitWidth differs more than:
                        //8 bit in the forward direction 
                        //0 bit in reverse direction
                        if(resultBitWidth < bitWidth - 8 || resultBitWidth > bitWidth)
                            break;
                    }

                    //write bits
                    int startBit = dstIdx % 8;
                    // Clearing the low bits of the current byte before OR-ing drops whatever lies
                    // past dstIdx, which nothing has written yet.
                    int byteOffset = (int)(dstIdx / 8);
                    if(startBit + bitWidth <= 8){
                        //all bits fit in current byte
                        int remainingBits = 8 - startBit;
                        int shiftedPix = encoded << (remainingBits - bitWidth);
                        output[byteOffset] = (byte)(((output[byteOffset] >> remainingBits) << remainingBits) | shiftedPix);
                    }else if(startBit + bitWidth <= 16){
                        //bits do not fit
                        int needRemainingBits = startBit + bitWidth - 8;
                        int hasRemainingBits = 8 - needRemainingBits;
                        byte shiftedPix7_0 = (byte)(encoded >> needRemainingBits);
                        byte shiftedPix15_8 = (byte)(encoded << hasRemainingBits);

                        output[byteOffset] = (byte)((output[byteOffset] >> (8 - startBit)) << (8 - startBit) | shiftedPix7_0);
                        // The following byte is overwritten whole, since none of its bits are in
                        // use yet.
                        output[byteOffset + 1] = shiftedPix15_8;
                    }else{
                        //bits do not fit
                        int firstByteUsedBits = startBit + bitWidth - 8;
                        int secondByteUsedBits = firstByteUsedBits - 8;
                        int thirdByteUsedBits = 16 - firstByteUsedBits;

                        // Masks encoded to bitWidth bits before taking the part that lands in the
                        // first byte.
                        byte shiftedPix15_8 = (byte)((encoded & Util.GetMaskAtBitwidth(bitWidth)) >> firstByteUsedBits);
                        byte shiftedPix23_16 = (byte)(encoded >> secondByteUsedBits);
                        byte shiftedPix31_24 = (byte)(encoded << thirdByteUsedBits);

                        output[byteOffset] = (byte)((output[byteOffset] >> (8 - startBit)) << (8 - startBit) | shiftedPix15_8);
                        output[byteOffset + 1] = shiftedPix23_16;
                        output[byteOffset + 2] = shiftedPix31_24;
                    }
                    dstIdx += bitWidth;
                    ++blockSize;
                }

                //write blockSize and bitWidth at blockOffset
                byte info = (byte)(((blockSize - 1) << 4) | (bitWidth - 1));

                // The header is written only now, once blockSize is known; e.g. 16 values of width
                // 5 give (15 << 4) | 4 = 0xF4.
                if(blockOffset % 8 == 0){
                    output[blockOffset / 8] = info;
                }else{
                                  // Unaligned header: its high bits finish the first byte after
                                  // earlier data, its low bits go to the top of the next byte, and
                                  // that byte's low bits, already holding this block's first
                                  // value, are kept.
                                  int startBit = blockOffset % 8;
                    int remainingBits = 8 - startBit;
                    int shiftedPix7_0 = info >> startBit;
                    int shiftedPix15_8 = info << remainingBits;

                    output[blockOffset / 8] = (byte)((output[blockOffset / 8] >> (8 - blockOffset % 8)) << (8 - blockOffset % 8) | shiftedPix7_0);
                    output[blockOffset / 8 + 1] = (byte)(((byte)(output[blockOffset / 8 + 1] << (blockOffset % 8))) >> (blockOffset % 8) | shiftedPix15_8);
                }
                srcIdx += blockSize;
            }

            // This byte count is what Decompress expects as inputBytesUsed.
            return Util.BitLengthToByteLength(dstIdx);
        }


        /// <summary>
        /// Returns the number of shorts written into output.
        /// </summary>
        public int Decompress(byte[] input, int inputBytesUsed, short[] output){
            int srcIdx = 16;
            int dstIdx = 0;

            // The cast to short restores the sign from the two big-endian bytes.
            deltaOffset = (short)((input[0] << 8) | input[1]);

            // Every block holds at least one value after its header, so no header starts in the
            // last used byte; stopping there keeps that byte's padding bits from being read as a
            // block.
            while((int)(srcIdx / 8) < inputBytesUsed - 1){
                //Get info
                int byteOffset = srcIdx / 8;
                int blockSize;
                int bitWidth;

                // Splits the header back into the counts Compress stored minus one, e.g. 0xF4
                // gives 16 values of 5 bits.
                if(srcIdx % 8 == 0){
                    blockSize = (input[byteOffset] >> 4) + 1;
                    bitWidth = (input[byteOffset] & 15) + 1;
                }else{
                    int startBit = srcIdx % 8;
                    int remBits = 8 - startBit;
                    byte info = (byte)(input[byteOffset] << startBit);
                    info = (byte)(info | (input[byteOffset + 1] >> remBits));
                    blockSize = (info >> 4) + 1;
                    bitWidth = (info & 15) + 1;
                }

                srcIdx += 8;

                //read block
                for(int i = 0; i < blockSize; ++i){
                    byteOffset = srcIdx / 8;
                    int val;
                    // Mirrors the writer's three cases of one, two or three bytes; shifting left
                    // then right within a byte clears leading bits that belong to earlier data.
                    if(srcIdx % 8 + bitWidth <= 8){
                        //bits fit into first byte
                        int startBit = srcIdx % 8;
                        int remBits = 8 - startBit - bitWidth;
                        val = (byte)(input[byteOffset] << startBit) >> (remBits + startBit);
                    }else if(srcIdx % 8 + bitWidth <= 16){
                        //bits fit into first 2 bytes
                        int start = srcIdx % 8 + bitWidth - 8;
                        int rem = 8 - start;
                        int firstByte = (byte)(input[byteOffset] << (srcIdx % 8));
                        firstByte = firstByte >> (srcIdx % 8);
                        int secondByte = input[byteOffset + 1];

                        int shiftedByte7_0 = firstByte << start;
                        int shiftedByte7_1 = (byte)(secondByte >> rem);

                        val = shiftedByte7_0 | shiftedByte7_1;
                    }else{
                        //bits need 3 bytes
                        int start = srcIdx % 8 + bitWidth - 8;
                        int end = start - 8;
                        int rem = 16 - start;

                        int shiftedByte7_0 = (byte)(input[byteOffset] << (srcIdx % 8));
                        shiftedByte7_0 = shiftedByte7_0 >> (srcIdx % 8);
                        int shiftedByte15_8 = (byte)(input[byteOffset + 1]);
                        int shiftedByte23_16 = (byte)(input[byteOffset + 2] >> rem);

                        val = shiftedByte7_0 << start | shiftedByte15_8 << end | shiftedByte23_16;
                    }

                    //decode zigzag
                    short d;
                    // Inverse of the sign folding in Compress, with 1 mapped back to
                    // short.MinValue.
                    if(val == 1)
                        d = short.MinValue;
                    else if((val & 1) == 0)
                        d = (short)((val >> 1) & 0x7fff);
                    else
                        d = (short)(-((val >> 1) & 0x7fff));

                    // Removes the offset, then adding the previous output turns the delta back
                    // into a sample.
                    d -= deltaOffset;

                    short decoded;

                    if(dstIdx > 0)
                        decoded = (short)(output[dstIdx - 1] + d);
                    else
                        decoded = d;

                    output[dstIdx++] = decoded;
                    srcIdx += bitWidth;
                }
            }
            return dstIdx;
        }

        public byte ID(){
            return 0x07;
        }

        /// <summary>
        /// Returns the negated Util.Median of the Util.Delta result, as the shift Compress adds to
        /// every delta.
        /// </summary>
        static short BestDeltaOffset(short[] data){
            short[] delta = Util.Delta(data);
            return (short) -(Util.Median(delta));
        }

    }
}
