using System;
using DraleTra;

namespace TalmeTo
{
    /// <summary>
    /// A block of Height profile rows of Width points; row r starts at Width times r in X and Z.
    /// </summary>
    [Serializable]
    public class GocatorRawData : IGocatorRawData, IMessage
    {
        public int Height { get; set; }
        public int Width { get; set; }
        public short[] X { get; set; }
        public short[] Z { get; set; }
        public GocatorRawDataLineInfo[] LineInfo { get; set; }

        public uint GetTypeCode()
        {
            return (UInt32)MessageCode.GocatorRawData;
        }
    }
}
