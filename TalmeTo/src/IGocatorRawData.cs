/*
 * Raw scan shape: height and width plus X, Z values and per-line info.
 */
namespace TalmeTo
{
    public interface IGocatorRawData
    {
        int Height { get; set; }
        int Width { get; set; }
        short[] X { get; set; }
        short[] Z { get; set; }
        GocatorRawDataLineInfo[] LineInfo { get; set; }
    }
}
