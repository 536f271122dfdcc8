/*
 * Codec contract for packing short arrays into bytes, with an identifying byte.
 */
namespace TalmeTo
{
    public interface IShortCodec{
        int Compress(short[] input, byte[] output);
        int Decompress(byte[] input, int inputBytesUsed, short[] output);
        byte ID();
    }
}
